/*
 * Declares enums describing implicit-use targets and kinds, assertion conditions and collection
 * access; each [Flags] member that combines others is a bitwise OR of them.
 */
using System;

namespace IxveLin.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default refers to Itself, declared after it, so Default equals 1.
        /// </summary>
        Default = Itself,

        Itself = 1,

        Members = 2,

        /// <summary>
        /// WithMembers is 1 | 2, which is 3.
        /// </summary>
        WithMembers = Itself | Members
    }

    public enum AssertionConditionType
    {
        IS_TRUE = 0,

        IS_FALSE = 1,

        IS_NULL = 2,

        IS_NOT_NULL = 3
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,

        Read = 1,

        ModifyExistingContent = 2,

        /// <summary>
        /// UpdatedContent sets bit 4 along with ModifyExistingContent, so its value is 6 and it
        /// also tests true for ModifyExistingContent.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines the first three kinds, which gives 7;
        /// InstantiatedNoFixedConstructorSignature (8) stays outside it.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        InstantiatedNoFixedConstructorSignature = 8
    }
}
