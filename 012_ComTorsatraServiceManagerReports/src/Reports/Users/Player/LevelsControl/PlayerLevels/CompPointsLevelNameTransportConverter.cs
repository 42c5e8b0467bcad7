/*
 * Converts comp points level names between transport arrays of localized strings and a list
 * holding one name and description per language. Reading merges captions and descriptions by
 * language code, so a language that has only a description still gets an entry, with a null name.
 * Writing splits each entry back into two arrays and drops any language whose text is blank, so
 * the two arrays can cover different languages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.TransportLayer;

internal static class CompPointsLevelNameTransportConverter
{
    /// <summary>
    /// Null captions give an empty list, even when descriptions are present. A language code
    /// repeated within either array makes ToDictionary throw. Example: captions {en: Gold} and
    /// descriptions {en: Top, de: Oben} give en with Gold and Top, plus de with a null name and
    /// Oben.
    /// </summary>
    public static IReadOnlyList<CompPointsLevelName> CreateFromTransport(
        TLocalizedString[] captions,
        TLocalizedString[] descriptions)
    {
        if (captions != null)
        {
            var dictionary = captions.ToDictionary(
                caption => caption.language.Create(),
                caption => new CompPointsLevelName(caption.language.Create(), caption.value));

            // When descriptions is null, this copy with names only is what gets returned.
            var settingNames = dictionary
                .Select(name => new CompPointsLevelName(name.Key, name.Value.Name)).ToList();

            if (descriptions != null)
            {
                foreach (var description in descriptions.ToDictionary(
                    description => description.language.Create()))
                {
                    if (description.Value != null!)
                    {
                        // A matching caption gets the description set in place; otherwise a new
                        // entry with no name is added for that language.
                        if (dictionary.ContainsKey(description.Key))
                        {
                            dictionary[description.Key].Description = description.Value.value;
                        }
                        else
                        {
                            dictionary.Add(
                                description.Key,
                                new CompPointsLevelName(description.Key, null!)
                                {
                                    Description = description.Value.value
                                });
                        }
                    }
                }

                // Rebuilt from the merged dictionary so the result includes the descriptions and
                // any languages that have only a description.
                settingNames = dictionary
                    .Select(name => new CompPointsLevelName(name.Key, name.Value.Name)
                    {
                        Description = name.Value.Description
                    }).ToList();
            }

            return settingNames;
        }

        return new List<CompPointsLevelName>();
    }

    /// <summary>
    /// A language code repeated in settingNames makes ToDictionary throw. Example: en with name
    /// Gold and a blank description, plus de with an empty name and description Oben, give captions
    /// [en: Gold] and descriptions [de: Oben]. An empty list gives two empty arrays.
    /// </summary>
    public static (TLocalizedString[] captions, TLocalizedString[] descriptions) CreateTransport(
        IReadOnlyList<CompPointsLevelName> settingNames)
    {
        var localizedStrings = settingNames
            .Select(
                setting => new BLLocalizedString(setting.LanguageCode)
                {
                    Text = setting.Name
                })
            .ToList();

        var descriptionStrings = settingNames
            .Select(
                setting => new BLLocalizedString(setting.LanguageCode)
                {
                    Text = setting.Description
                })
            .ToList();

        var dictionaryCaptions = new Dictionary<LanguageCode, BLLocalizedString>();
        var dictionaryDescriptions = new Dictionary<LanguageCode, BLLocalizedString>();

        var captionsDictionary = localizedStrings.ToDictionary(caption => caption.LanguageCode);
        var descriptionsDictionary = descriptionStrings.ToDictionary(caption => caption.LanguageCode);

        // SetText returns the dictionary it receives. These loops therefore only remove entries
        // with blank text and rewrite the rest with the same text, and the assignment just points
        // at the dictionary built from the list.
        foreach (var caption in localizedStrings)
        {
            dictionaryCaptions = SetText(captionsDictionary, caption.LanguageCode, caption.Text);
        }

        foreach (var caption in descriptionStrings)
        {
            dictionaryDescriptions = SetText(descriptionsDictionary, caption.LanguageCode, caption.Text);
        }

        var captions = dictionaryCaptions.Select(dictionary => dictionary.Value.CreateTransport())
            .ToArray();

        var descriptions = dictionaryDescriptions
            .Select(
                dictionary => dictionary.Value.CreateTransport()).ToArray();

        return (captions, descriptions);
    }

    /// <summary>
    /// Blank means null, empty or whitespace only, and removes the entry for that language if there
    /// is one. Any other text updates the existing string or adds a new one. The passed dictionary
    /// is changed in place and returned.
    /// </summary>
    private static Dictionary<LanguageCode, BLLocalizedString> SetText(
        Dictionary<LanguageCode, BLLocalizedString> dictionary,
        LanguageCode languageCode,
        string text)
    {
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
