namespace Com.Torsatra.ServiceManager.Reports.Annotations
{
    using System;

    /// <summary>
    /// Flag values are powers of two so kinds can be combined.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines access, assignment and fixed-signature instantiation (1 | 2 | 4 = 7).
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        
        /// <summary>Only entity marked with attribute considered used.</summary>
        Access = 1,
        
        /// <summary>Indicates implicit assignment or initialization.</summary>
        Assign = 2,
        
        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        
        /// <summary>Indicates implicit instantiation of a type.</summary>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
