/*
 * Declares three player attribute enums. Each member's attribute carries the integer of a matching
 * member in a transport player classification enum. Own values are implicit, follow declaration
 * order, and are independent of the transport numbers.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
    using Transport = TransportLayer.Systems.Statistics.Statistics.PlayerClassification;
    /// <summary>
    /// Own values are Important 0 and Normal 1; the transport ClassImportance number is held only
    /// in the attribute.
    /// </summary>
    public enum PlayerAttributeImportance
    {
        [EnumDescription("PlayerAttribute_ImportanceType_Important", (int)Transport.ClassImportance.Important)]
        Important,

        [EnumDescription("PlayerAttribute_ImportanceType_Normal", (int)Transport.ClassImportance.Normal)]
        Normal
    }

    /// <summary>
    /// Own values are Alert 0, Major 1, Minor 2 and Normal 3, so comparisons such as less-than on
    /// this enum follow this declared order, not the transport numbers.
    /// </summary>
    public enum PlayerAttributeValueImportance
    {
        [EnumDescription("PlayerAttributeValue_ImportanceLevel_Alert", (int)Transport.ValueImportance.Alert)]
        Alert,

        [EnumDescription("PlayerAttributeValue_ImportanceLevel_Major", (int)Transport.ValueImportance.Major)]
        Major,

        [EnumDescription("PlayerAttributeValue_ImportanceLevel_Minor", (int)Transport.ValueImportance.Minor)]
        Minor,

        [EnumDescription("PlayerAttributeValue_ImportanceLevel_Normal", (int)Transport.ValueImportance.Normal)]
        Normal,
    }

    /// <summary>
    /// Eleven types: four Lifetime and Rolling pairs, plus favourite game, favourite game kind and
    /// gamer style. Own values run from DepositorClassLifetime 0 to WithdrawerClassRolling 10, and
    /// inserting a member renumbers the rest.
    /// </summary>
    public enum PlayerAttributeType
    {
        [EnumDescription("PlayerAttribute_Type_DepositorClassLifetime", (int)Transport.ClassType.DepositorClassLifetime)]
        DepositorClassLifetime,

        [EnumDescription("PlayerAttribute_Type_DepositorClassRolling", (int)Transport.ClassType.DepositorClassRolling)]
        DepositorClassRolling,

        [EnumDescription("PlayerAttribute_Type_FavoriteGame", (int)Transport.ClassType.FavoriteGame)]
        FavoriteGame,

        [EnumDescription("PlayerAttribute_Type_FavoriteGameKind", (int)Transport.ClassType.FavoriteGameKind)]
        FavoriteGameKind,

        [EnumDescription("PlayerAttribute_Type_GainlossClassLifetime", (int)Transport.ClassType.GainlossClassLifetime)]
        GainlossClassLifetime,

        [EnumDescription("PlayerAttribute_Type_GainlossClassRolling", (int)Transport.ClassType.GainlossClassRolling)]
        GainlossClassRolling,

        [EnumDescription("PlayerAttribute_Type_GamerStyle", (int)Transport.ClassType.GamerStyle)]
        GamerStyle,

        [EnumDescription("PlayerAttribute_Type_RevenueClassLifetime", (int)Transport.ClassType.RevenueClassLifetime)]
        RevenueClassLifetime,

        [EnumDescription("PlayerAttribute_Type_RevenueClassRolling", (int)Transport.ClassType.RevenueClassRolling)]
        RevenueClassRolling,

        [EnumDescription("PlayerAttribute_Type_WithdrawerClassLifetime", (int)Transport.ClassType.WithdrawerClassLifetime)]
        WithdrawerClassLifetime,

        [EnumDescription("PlayerAttribute_Type_WithdrawerClassRolling", (int)Transport.ClassType.WithdrawerClassRolling)]
        WithdrawerClassRolling,
    }
}
