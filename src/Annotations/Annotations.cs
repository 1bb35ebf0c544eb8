// ReSharper disable InconsistentNaming

namespace Pathways.UI.Annotations
{
    /// <summary>
    /// Flags combine by bitwise OR, so each single value keeps its own bit.
    /// </summary>
    [System.Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 1 | 2 | 4 = 7; it leaves out the no-fixed-signature bit 8.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        InstantiatedNoFixedConstructorSignature = 8
    }

    [System.Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,

        /// <summary>
        ///   Members of entity marked with attribute are considered used.
        /// </summary>
        Members = 2,

        /// <summary>
        ///   Entity marked with attribute and all its members considered used.
        /// </summary>
        WithMembers = Itself | Members
    }
}
