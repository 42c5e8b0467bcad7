using System;
using System.Buffers;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Threading;
using Nerdbank.Streams;
using StreamJsonRpc;
using StreamJsonRpc.Protocol;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Carries JSON-RPC messages over HTTP: each outgoing message is POSTed to the service URI,
    /// and the reply body of a request is handed back to StreamJsonRpc as the next incoming
    /// message. Notifications get no reply.
    /// </summary>
    public class HttpClientMessageHandler : MessageHandlerBase
    {
        private const string JSON_RPC_MEDIA_TYPE = "application/json-rpc";

        private readonly HttpClient httpClient;
        private readonly Uri requestUri;
        private readonly AsyncQueue<byte[]> incomingMessages = new AsyncQueue<byte[]>();

        public HttpClientMessageHandler(HttpClient httpClient, Uri requestUri, IJsonRpcMessageFormatter formatter)
            : base(formatter)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            this.requestUri = requestUri ?? throw new ArgumentNullException(nameof(requestUri));
        }

        public override bool CanRead => true;

        public override bool CanWrite => true;

        protected override async ValueTask<JsonRpcMessage> ReadCoreAsync(CancellationToken cancellationToken)
        {
            var body = await incomingMessages.DequeueAsync(cancellationToken).ConfigureAwait(false);
            return Formatter.Deserialize(new ReadOnlySequence<byte>(body));
        }

        protected override async ValueTask WriteCoreAsync(JsonRpcMessage content, CancellationToken cancellationToken)
        {
            var buffer = new Sequence<byte>();
            Formatter.Serialize(buffer, content);
            var httpContent = new ByteArrayContent(buffer.AsReadOnlySequence.ToArray());
            httpContent.Headers.ContentType = new MediaTypeHeaderValue(JSON_RPC_MEDIA_TYPE) { CharSet = "utf-8" };

            using (var response = await httpClient.PostAsync(requestUri, httpContent, cancellationToken).ConfigureAwait(false))
            {
                if (content is JsonRpcRequest request && request.IsNotification)
                {
                    response.EnsureSuccessStatusCode();
                    return;
                }
                // A JSON-RPC error may come with an HTTP error status; only a reply that is not JSON
                // is a transport failure.
                if (!response.IsSuccessStatusCode && response.Content.Headers.ContentType?.MediaType?.Contains("json") != true)
                {
                    response.EnsureSuccessStatusCode();
                }
                incomingMessages.Enqueue(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        protected override ValueTask FlushAsync(CancellationToken cancellationToken) => default;
    }
}
