/*
 * Reads and writes preference dictionaries in a two-layer format. Each value is binary-serialized
 * into its own MemoryStream, and the key/stream pairs are written as a DictionaryEntry array by a
 * SoapFormatter with version headers. Loading reverses this and passes a context object to the
 * binary layer. Any failure is logged and rethrown as PreferencesException with one of two message
 * keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    internal static class PreferencesLoader
    {
        private const string ALL_PREFERENCE_LOADING_ERROR_KEY = "ALL_PREFERENCE_LOADING_ERROR";
        private const string PREFERENCE_LOADING_ERROR_KEY = "PREFERENCE_LOADING_ERROR";

        public static IDictionary<string, T> LoadObjectsFromFile<T>(string file, object contextObject)
        {
            var fileInfo = new FileInfo(file);
            // Both a missing and a zero-length file give null, not an empty dictionary.
            if (!fileInfo.Exists || fileInfo.Length == 0)
                return null;
            DictionaryEntry[] deserializingResult;
            FileStream stream = null;
            try
            {
                stream = fileInfo.Open(FileMode.Open, FileAccess.Read);
                // Uses the surrogate selector so that each entry comes back with its stream value
                // filled in.
                var soapSerializer = new SoapFormatter(DictionaryEntrySurrogate.Selector, new StreamingContext(StreamingContextStates.All));
                deserializingResult = (DictionaryEntry[]) soapSerializer.Deserialize(stream);
                // A file holding another root type fails the cast instead; both cases end in the
                // catch below.
                if (deserializingResult == null)
                    throw new TorsatraException("Unable to deserialize preferences file. It is not an instance of DictionaryEntry[]");
            }
            catch (Exception e)
            {
                Logger.Instance.GetLog(AppConstants.LogName_Main).error($"Unable to loading preferences. {file}", e);
                throw new PreferencesException(ALL_PREFERENCE_LOADING_ERROR_KEY, e);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            var result = new Dictionary<string, T>();
            // The context object, the IServer passed in by the containers, reaches deserialized
            // types through StreamingContext.Context.
            var binarySerializer = new BinaryFormatter(new SurrogateSelector(), new StreamingContext(StreamingContextStates.File, contextObject));

            foreach (DictionaryEntry entry in deserializingResult)
            {
                // Entries with a null value are skipped, so their keys are missing from the
                // result.
                var memoryStream = (MemoryStream) entry.Value;
                if (memoryStream != null)
                    try
                    {
                        // Rewinds so the BinaryFormatter reads from the start of the buffer,
                        // whatever position the stream was left at.
                        memoryStream.Position = 0;
                        // One bad entry, or a duplicate key, fails the whole load.
                        result.Add((string) entry.Key, (T) binarySerializer.Deserialize(memoryStream));
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.GetLog(AppConstants.LogName_Main).error($"Error loading preferences. {file}; key = {entry.Key}", ex);
                        throw new PreferencesException(PREFERENCE_LOADING_ERROR_KEY, ex);
                    }
            }
            return result;
        }

        public static void SaveObjectsToFile<T>(string file, IDictionary<string, T> dictionary)
        {
            // An empty dictionary creates no new file, but an existing file is overwritten with an
            // empty array so its old entries disappear.
            if (dictionary.Count == 0 && !File.Exists(file))
                return;

            var result = new DictionaryEntry[dictionary.Count];
            var binarySerializer = new BinaryFormatter();

            int i = 0;
            foreach (KeyValuePair<string, T> entry in dictionary)
            {
                var memoryStream = new MemoryStream();
                binarySerializer.Serialize(memoryStream, entry.Value);

                // DictionaryEntry is a struct, so assigning through the array index changes the
                // stored element in place.
                result[i].Value = memoryStream;
                result[i].Key = entry.Key;
                i++;
            }

            var soapSerializer = new SoapFormatter();
            // Simple style writes assembly names without version details.
            soapSerializer.AssemblyFormat = FormatterAssemblyStyle.Simple;
            // The headers record the application versions in the file; the loader here does not
            // read them.
            var headers = new Header[]
            {
                new Header("CMAppVersion", AutoUpdaterConfig.Instance.CurrentAppVersion),
                new Header("CMComVersion", AutoUpdaterConfig.Instance.CurrentComVersion)
            };

            FileStream stream = null;
            try
            {
                // FileMode.Create truncates the file first, so a failure while serializing leaves
                // a partial file that the next load reports as an error.
                stream = new FileStream(file, FileMode.Create);
                soapSerializer.Serialize(stream, result, headers);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Builds each DictionaryEntry from its read fields. Without it Mono's SoapFormatter leaves
        /// the value of an entry null, because the value is written after the array that holds the
        /// entry.
        /// </summary>
        private sealed class DictionaryEntrySurrogate : ISerializationSurrogate
        {
            /// <summary>
            /// The surrogate is registered for every streaming context when the class is first
            /// used.
            /// </summary>
            public static readonly SurrogateSelector Selector = new SurrogateSelector();

            static DictionaryEntrySurrogate()
            {
                Selector.AddSurrogate(typeof(DictionaryEntry), new StreamingContext(StreamingContextStates.All), new DictionaryEntrySurrogate());
            }

            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                var entry = (DictionaryEntry) obj;
                info.AddValue("_key", entry.Key);
                info.AddValue("_value", entry.Value);
            }

            /// <summary>
            /// The names _key and _value must match the field names in the saved files, which a
            /// SoapFormatter without a selector writes.
            /// </summary>
            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                return new DictionaryEntry(info.GetValue("_key", typeof(object)), info.GetValue("_value", typeof(object)));
            }
        }
    }
}
