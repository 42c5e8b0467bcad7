/*
 * Converts tournament setting names between transport localized-string arrays and per-language
 * TournamentSettingName objects. CreateFromTransport merges captions and descriptions by language
 * into one entry per language. CreateTransport splits names back into caption and description
 * arrays and drops languages whose text is blank, using SetText to prune and update a
 * language-keyed dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal static class TournamentSettingNameTransportConverter
    {
        public static IReadOnlyList<TournamentSettingName> CreateFromTransport(TLocalizedString[] captions, TLocalizedString[] descriptions)
        {
            // A null captions array yields an empty list even when descriptions are present, so
            // descriptions alone never produce names.
            if (captions != null)
            {
                // Keyed by the created language code; ToDictionary throws if two captions share a
                // language.
                var settingNames = captions.ToDictionary(caption => caption.language.Create(), caption => new TournamentSettingName(caption.language.Create(), caption.value));
                // These are name-only copies, returned unchanged when descriptions is null.
                var names = settingNames.Select(name => new TournamentSettingName(name.Key, name.Value.Name)).ToList();
                
                if (descriptions != null)
                {
                    // Descriptions are also keyed by language, so duplicate languages throw here
                    // too.
                    foreach (var description in descriptions.ToDictionary(description => description.language.Create()))
                    {
                        if (description.Value != null)
                        {
                            // A matching caption receives the description, and a language with
                            // only a description gets an entry with a null Name. For example,
                            // captions {en} and descriptions {en, de} give two names, and the de
                            // name has no Name.
                            if (settingNames.ContainsKey(description.Key))
                            {
                                settingNames[description.Key].Description = description.Value.value;
                            }
                            else
                            {
                                settingNames.Add(description.Key, new TournamentSettingName(description.Key, null)
                                {
                                    Description = description.Value.value
                                });
                            }
                        }
                    }

                    // Rebuilt from the merged dictionary so the result carries descriptions and
                    // includes languages that have only a description.
                    names = settingNames.Select(name => new TournamentSettingName(name.Key, name.Value.Name)
                    {
                        Description = name.Value.Description
                    }).ToList();
                }

                return names;
            }
            
            return new List<TournamentSettingName>();
        }

        public static (TLocalizedString[] captions, TLocalizedString[] descriptions) CreateTransport(IReadOnlyList<TournamentSettingName> settingNames)
        {
            // Each setting name yields one caption and one description, both carrying its language
            // code.
            var captions = settingNames.Select(setting => new BLLocalizedString(setting.LanguageCode)
            {
                Text = setting.Name
            }).ToList();
            var descriptions = settingNames.Select(setting => new BLLocalizedString(setting.LanguageCode)
            {
                Text = setting.Description
            }).ToList();

            var captionTexts = new Dictionary<LanguageCode, BLLocalizedString>();
            var descriptionTexts = new Dictionary<LanguageCode, BLLocalizedString>();
            // SetText prunes these dictionaries; duplicate language codes among the names throw
            // here.
            var captionsDictionary = captions.ToDictionary(caption => caption.LanguageCode);
            var descriptionsDictionary = descriptions.ToDictionary(caption => caption.LanguageCode);
            
            foreach (var caption in captions)
            {
                // SetText returns the same dictionary it mutates, so after the loop captionTexts
                // is captionsDictionary. With no names it stays the empty dictionary created
                // above.
                captionTexts = SetText(captionsDictionary, caption.LanguageCode, caption.Text);
            }

            foreach (var description in descriptions)
            {
                descriptionTexts = SetText(descriptionsDictionary, description.LanguageCode, description.Text);
            }
            
            // Only languages with non-whitespace text reach the transport: names {en: "Turbo", de:
            // " "} give a caption array holding just en.
            var captionTransport = captionTexts.Select(dictionary => dictionary.Value.CreateTransport()).ToArray();
            var descriptionTransport = descriptionTexts.Select(dictionary => dictionary.Value.CreateTransport()).ToArray();

            return (captionTransport, descriptionTransport);
        }

        private static Dictionary<LanguageCode, BLLocalizedString> SetText(Dictionary<LanguageCode, BLLocalizedString> dictionary, LanguageCode languageCode, string text)
        {
            // Null, empty or whitespace text removes the language entry.
            if (string.IsNullOrWhiteSpace(text))
            {
                if (dictionary.ContainsKey(languageCode))
                {
                    dictionary.Remove(languageCode);
                }
            }
            else
            {
                BLLocalizedString caption;
                
                // An existing entry is updated in place rather than replaced.
                if (dictionary.ContainsKey(languageCode))
                {
                    caption = dictionary[languageCode];
                }
                else
                {
                    caption = new BLLocalizedString(languageCode);
                    dictionary.Add(languageCode, caption);
                }

                caption.Text = text;
            }

            return dictionary;
        }
    }
}
