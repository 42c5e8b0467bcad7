/*
 * Wraps Simple MAPI from MAPI32.DLL so the program can hand a mail to the user's mail client.
 * Recipients and attachments collect in two lists until Send marshals them into unmanaged arrays,
 * passes them with the session and window handle from Logon, and then frees the arrays and empties
 * both lists. Each call stores its MAPI result code in lastError, which Send and Logon turn into a
 * bool and Error turns into text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Simple MAPI (MAPI32.DLL): hands a message with its recipients and attachments to the
    /// user's mail client. Use: Logon, AddRecip and Attach, Send, Logoff; Error describes the
    /// last failed call.
    /// </summary>
    public class Mapi
    {
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_TO = 1;
        private const int MAPI_CC = 2;

        /// <summary>
        /// Indexed by the MAPI result code, so 3 reads "MAPI login failure"; there are 27 entries,
        /// for codes 0 to 26.
        /// </summary>
        private static readonly string[] errors =
        {
            "OK",
            "User aborted",
            "General MAPI failure",
            "MAPI login failure",
            "Disk full",
            "Insufficient memory",
            "Access denied",
            "-unknown-",
            "Too many sessions",
            "Too many files were specified",
            "Too many recipients were specified",
            "A specified attachment was not found",
            "Attachment open failure",
            "Attachment write failure",
            "Unknown recipient",
            "Bad recipient type",
            "No messages",
            "Invalid message",
            "Text too large",
            "Invalid session",
            "Type not supported",
            "A recipient was specified ambiguously",
            "Message in use",
            "Network failure",
            "Invalid edit fields",
            "Invalid recipients",
            "Not supported"
        };

        private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private readonly List<string> attachments = new List<string>();
        /// <summary>
        /// Filled by Logon and reset to zero by Logoff; Send passes whatever value it holds.
        /// </summary>
        private IntPtr session = IntPtr.Zero;
        private IntPtr winHandle = IntPtr.Zero;
        private int lastError;

        public bool Logon(IntPtr hwnd)
        {
            winHandle = hwnd;
            // MAPI_LOGON_UI lets MAPI show its own logon dialog, and the null profile and password
            // leave the choice of profile to it.
            lastError = MAPILogon(hwnd, null, null, MAPI_LOGON_UI, 0, out session);
            return lastError == SUCCESS_SUCCESS;
        }

        public void Logoff()
        {
            if (session != IntPtr.Zero)
            {
                // A failed logoff is only recorded in lastError, and the session is forgotten
                // either way.
                lastError = MAPILogoff(session, winHandle, 0, 0);
                session = IntPtr.Zero;
            }
        }

        public void AddRecip(string name, string address, bool cc)
        {
            // The "SMTP:" prefix gives the address type that Simple MAPI reads from the address
            // string.
            recipients.Add(new MapiRecipDesc
            {
                recipClass = cc ? MAPI_CC : MAPI_TO,
                name = name,
                address = "SMTP:" + address
            });
        }

        public void Attach(string filePath)
        {
            attachments.Add(filePath);
        }

        /// <summary>
        /// Sends to the recipients and with the attachments added since the last Send, then
        /// forgets them.
        /// </summary>
        public bool Send(string subject, string body)
        {
            var message = new MapiMessage
            {
                subject = subject,
                noteText = body,
                recipCount = recipients.Count,
                recips = AllocArray(recipients),
                fileCount = attachments.Count,
                files = AllocArray(attachments.ConvertAll(path => new MapiFileDesc { position = -1, pathName = path }))
            };
            try
            {
                lastError = MAPISendMail(session, winHandle, message, 0, 0);
            }
            finally
            {
                // This runs even if MAPISendMail throws, so the unmanaged copies are released and
                // the next Send starts with empty lists.
                FreeArray<MapiRecipDesc>(message.recips, message.recipCount);
                FreeArray<MapiFileDesc>(message.files, message.fileCount);
                recipients.Clear();
                attachments.Clear();
            }
            return lastError == SUCCESS_SUCCESS;
        }

        public string Error()
        {
            // Codes outside 0 to 26 fall back to the raw number, so 27 gives "MAPI error [27]".
            return lastError >= 0 && lastError < errors.Length
                ? errors[lastError]
                : "MAPI error [" + lastError + "]";
        }

        private static IntPtr AllocArray<T>(IList<T> items)
        {
            // An empty list gives a null pointer with a count of 0, and FreeArray then has nothing
            // to free.
            if (items.Count == 0)
                return IntPtr.Zero;
            var size = Marshal.SizeOf(typeof(T));
            var array = Marshal.AllocHGlobal(size * items.Count);
            for (var i = 0; i < items.Count; i++)
            {
                // Element i goes at i * size bytes into the block, so with a 24-byte struct the
                // third element starts at byte 48. The false argument skips freeing old contents,
                // because the block is freshly allocated.
                Marshal.StructureToPtr(items[i], array + i * size, false);
            }
            return array;
        }

        private static void FreeArray<T>(IntPtr array, int count)
        {
            if (array == IntPtr.Zero)
                return;
            var size = Marshal.SizeOf(typeof(T));
            for (var i = 0; i < count; i++)
            {
                // Frees the ANSI string copies that StructureToPtr made for each element's string
                // fields, before the block itself is freed.
                Marshal.DestroyStructure(array + i * size, typeof(T));
            }
            Marshal.FreeHGlobal(array);
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPILogon(IntPtr uiParam, string profileName, string password, int flags, int reserved, out IntPtr session);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPILogoff(IntPtr session, IntPtr uiParam, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

        /// <summary>
        /// A class rather than a struct, so MAPISendMail receives it as a pointer; the field order
        /// must match the native message layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string pathName;
            public string fileName;
            public IntPtr fileType;
        }
    }
}
