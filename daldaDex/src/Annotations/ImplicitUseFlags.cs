namespace daldaDex.Annotations
{
    using System;

    /// <summary>
    /// Default combines three flags, so HasFlag is true for Access, Assign and
    /// InstantiatedWithFixedConstructorSignature, but not for 0x08.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>Only entity marked with attribute considered used</summary>
        Access = 0x01,
        /// <summary>Indicates implicit assignment to a member</summary>
        Assign = 0x02,
        /// <summary>Indicates implicit instantiation of a type with fixed constructor signature. That means any unused constructor parameters will not be reported as such.</summary>
        InstantiatedWithFixedConstructorSignature = 0x04,
        /// <summary>Indicates implicit instantiation of a type.</summary>
        InstantiatedNoFixedConstructorSignature = 0x08,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default equals Itself (0x01); WithMembers is 0x03.
        /// </summary>
        Default = Itself,
        /// <summary>The marked entity itself.</summary>
        Itself = 0x01,

        /// <summary>Members of the marked entity.</summary>
        Members = 0x02,

        /// <summary>The above two combined.</summary>
        WithMembers = Itself | Members,
    }
}
