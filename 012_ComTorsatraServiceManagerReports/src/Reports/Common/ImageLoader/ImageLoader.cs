/*
 * Downloads an image over HTTP and returns its bytes as a Result. A non-image content type, an
 * unsuccessful status such as "404 NotFound", or an HttpRequestException becomes a failure
 * message, and other exceptions reach the caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CSharpFunctionalExtensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader
{
	internal static class ImageLoader
	{
		public static async Task<Result<byte[]>> LoadImage(Uri uri)
		{
			try
			{
				using (var client = new HttpClient())
				{
					using (var response = await client.GetAsync(uri))
					{
						if (response.IsSuccessStatusCode)
						{
							var mediaType = response.Content.Headers.ContentType?.MediaType;
							if (mediaType == null || !mediaType.Contains("image"))
							{
								return Result.Failure<byte[]>("downloaded content isn't image");
							}

							return Result.Success(await response.Content.ReadAsByteArrayAsync());
						}
						var statusCode = response.StatusCode;
						return Result.Failure<byte[]>($"{(int)statusCode} {statusCode}");
					}
				}
			}
			catch (HttpRequestException e)
			{
				// Uses the inner exception's message when there is one.
				return Result.Failure<byte[]>(e.InnerException != null ? e.InnerException.Message : e.Message);
			}
		}
	}
}
