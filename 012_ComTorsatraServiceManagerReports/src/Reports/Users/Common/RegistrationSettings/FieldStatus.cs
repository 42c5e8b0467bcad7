/*
 * Registration field statuses whose declaration order differs from their values: Invisible 0,
 * NotEditable 1, Optional 2, Required 3. Sorting by value puts NotEditable second.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    public enum FieldStatus
    {
        [EnumDescription("RegistrationSettings_FieldStatus_Invisible")]
        Invisible = 0,

        [EnumDescription("RegistrationSettings_FieldStatus_Optional")]
        Optional = 2,

        [EnumDescription("RegistrationSettings_FieldStatus_Required")]
        Required = 3,

        [EnumDescription("RegistrationSettings_FieldStatus_IsNotEditable")]
        NotEditable = 1,
    }
}
