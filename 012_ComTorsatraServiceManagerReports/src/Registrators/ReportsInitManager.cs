/*
 * Loads a server's session data and spreads it into client caches: the session data cache, the
 * server dictionaries and the SYNTH_COUNTRIES dictionary. LoadSessionData awaits the call, then
 * OnLoadSessionData checks the received masks, stores the data and calls InitCommonParameters,
 * which loads dictionaries before countries. A failed call ends in a TorsatraException, while
 * invalid masks and unused dictionaries only raise messages.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    internal static class ReportsInitManager
    {
        public static async Task LoadSessionData(IServer server)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_SESSION_DATA, server, typeof(BLSessionData));
            // On failure the exception wraps only the first entry of args.Errors, and First()
            // needs that list to hold at least one entry.
            if (args.IsLoaded)
            {
                OnLoadSessionData(server, args);
                return;
            }

            throw new TorsatraException("Unable to load Session data.", args.Errors.First());
        }

        private static void OnLoadSessionData(IServer server, AsyncCallEventArgs args)
        {
            // Takes the first returned object as the BLSessionData type requested by the call
            // above.
            var sessionData = (BLSessionData)args.Objects.First();

            ICollection<string> invalidMasks = sessionData.Constants.ExpValCheck.ValidateMasks();
            // Invalid masks are reported but do not stop loading; the data is still cached and
            // initialised below.
            if (invalidMasks.Any())
            {
                MessageHelper.ShowErrorMessageAsync("Invalid regExp received from server:\n\n" + BLHelper.GetStringFromList(invalidMasks));
            }

            SessionDataCache.Instance.AddSessionData(server, sessionData);
            InitCommonParameters(sessionData, server);
            Trace("LoadSessionData - done");
        }

        private static void InitCommonParameters(BLSessionData sessionData, IServer server)
        {
            LoadDictionaries(server, sessionData.ServerDictionariesContainer);
            LoadCountry(server, sessionData.Countries.Values);
            Trace("LoadCountry - done");
        }

        /// <summary>
        /// CallerMemberName fills methodName with the caller's name, so Trace("LoadSessionData -
        /// done") called from OnLoadSessionData records the method as OnLoadSessionData.
        /// </summary>
        private static void Trace(string action, [CallerMemberName] string methodName = null)
        {
            PerformanceTracer.Instance.Trace(nameof(ReportsInitManager), methodName, action);
        }

        private static void LoadCountry(IServer server, IEnumerable<BLCountryDictionaryEntry> countryDictionaryEntries)
        {
            IDictionary<BLBaseGUID, string> countries = AllDictionaries.Instance.GetDictionary("SYNTH_COUNTRIES", server);
            foreach (BLCountryDictionaryEntry entry in countryDictionaryEntries)
            {
                var countryId = new BLBaseGUID(entry.CID);
                // Only absent keys are added: titles already in the dictionary are kept, and a CID
                // repeated later in the input is skipped. An entry whose Title is null or empty is
                // stored as "[Unknown]".
                if (!countries.ContainsKey(countryId))
                {
                    string title = string.IsNullOrEmpty(entry.Title) ? "[Unknown]" : entry.Title;
                    countries.Add(countryId, title);
                }
            }
        }

        private static void LoadDictionaries(IServer server, ServerDictionariesContainer serverDictionariesContainer)
        {
            ICollection<string> unusedDictionaries = DictionaryLoader.Instance.LoadAllDictionaries(server, serverDictionariesContainer);
            // Warns only when both hold: some dictionaries went unused and test mode is on. With
            // two unused dictionaries and test mode off, it returns without a message.
            if (unusedDictionaries.Count == 0 || !ClientSettingsConfig.Instance.IsTestMode)
            {
                return;
            }

            MessageHelper.ShowWarningMessageAsync("Unused dictionaries loaded from server :\r\n" + BLHelper.GetStringFromList(unusedDictionaries));
        }
    }
}
