/*
 * Splits text, read from a file or taken as given, into trimmed non-blank lines and validates them
 * one by one on a worker thread. The result holds all items, the 1-based number of the first
 * failing item, or a cancellation. ReadFile and ReadText differ only in the delegate passed to
 * Read, so the file is read inside the task and not on the caller's thread. Cancel signals the
 * token of the most recent Read call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// Reads a filter list, one item per non-blank line, from a file or pasted text, and checks
    /// each item against the field's mask. Reading stops at the first invalid item.
    /// </summary>
    public class ReadLinesService
    {
        private readonly EditMaskValidator validator;
        private CancellationTokenSource cancellation;

        public ReadLinesService(EditMaskValidator validator)
        {
            this.validator = validator;
        }

        public static bool IsMultilineText(string text)
        {
            // Blank and whitespace-only lines are dropped before counting, so "a\n\nb" counts 2
            // and "a\n  \n" counts 1.
            return GetLines(text).Count > 1;
        }

        public Task<ReadLinesServiceResult> ReadFile(string filePath)
        {
            return Read(() => File.ReadAllText(filePath));
        }

        public Task<ReadLinesServiceResult> ReadText(string text)
        {
            return Read(() => text);
        }

        public void Cancel()
        {
            cancellation?.Cancel();
        }

        private Task<ReadLinesServiceResult> Read(Func<string> readText)
        {
            // Each read gets a new source, so Cancel reaches only the latest read.
            cancellation = new CancellationTokenSource();
            CancellationToken token = cancellation.Token;
            return Task.Run(() =>
            {
                var items = new List<string>();
                foreach (string line in GetLines(readText()))
                {
                    if (token.IsCancellationRequested)
                    {
                        return ReadLinesServiceResult.CanceledResult;
                    }

                    if (!validator.Validate(line))
                    {
                        // items holds the lines that passed, so the failing line's 1-based number
                        // is one more: a failure on the third line gives 3.
                        return new ReadLinesServiceResult(items.Count + 1);
                    }

                    items.Add(line);
                }

                // A cancel that arrives after the last line still wins over a full result.
                return token.IsCancellationRequested ? ReadLinesServiceResult.CanceledResult : new ReadLinesServiceResult(items);
            });
        }

        private static IReadOnlyList<string> GetLines(string text)
        {
            // "\r\n" is listed first so Windows line endings split once instead of at both
            // characters; any empty pieces are dropped by the length filter anyway.
            return text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0)
                .ToList();
        }
    }
}
