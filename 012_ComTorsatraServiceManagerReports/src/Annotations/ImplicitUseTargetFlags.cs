namespace Com.Torsatra.ServiceManager.Reports.Annotations
{
    using System;

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default covers only the marked entity, not its members.
        /// </summary>
        Default = Itself,
        
        Itself = 1,
        
        /// <summary>
        /// Members of entity marked with attribute are considered used.
        /// </summary>
        Members = 2,
        
        /// <summary> Entity marked with attribute and all its members considered used. </summary>
        WithMembers = Itself | Members
    }
}
