/*
 * Extension that turns each SettingTags into a TSettingsTags transport record in input order,
 * preparing its setting id with TLConverter.PrepareGuid and copying its tags into an array.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.Transport;

public static class TagsTransportConverter
{
    public static TSettingsTags[] ConvertToTransport(this IReadOnlyList<SettingTags> settingTags)
    {
        return settingTags.Select(ConvertToTransport).ToArray();
    }

    private static TSettingsTags ConvertToTransport(SettingTags settingTag)
    {
        return new TSettingsTags
        {
            settingsId = TLConverter.PrepareGuid(settingTag.SettingId),
            tags = settingTag.Tags.ToArray()
        };
    }
}
