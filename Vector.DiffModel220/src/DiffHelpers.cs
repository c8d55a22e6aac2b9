namespace Vector.DiffModel220
{
    /// <summary>
    /// Contains helper methods for inheritance based compare.
    /// </summary>
    public class DiffHelpers
    {

        /// <summary>
        /// enum value indicating the (compare) inheritance relations
        /// </summary>
        public enum InheritanceDiff
        {
            /// <summary>
            /// do not use this, not a valid InheritanceDiff
            /// </summary>
            None,
            /// <summary>not changed</summary>
            LocalLocal,

            /// <summary>local on param before, in inherited on param after</summary>
            LocalInherited,

            /// <summary>local on param before, overwritten on param after</summary>
            LocalOverwritten,

            /// <summary>local on param before, referenced on param after</summary>
            LocalReferenced,

            /// <summary>inherited before, local after</summary>
            InheritedLocal,

            /// <summary>not changed</summary>
            InheritedInherited,

            /// <summary>inherited before, overwritten after</summary>
            InheritedOverwritten,

            /// <summary>inherited before, referenced after</summary>
            InheritedReferenced,

            /// <summary>overwritten before, local after</summary>
            OverwrittenLocal,

            /// <summary>overwritten before, inherited after</summary>
            OverwrittenInherited,

            /// <summary>not changed</summary>
            OverwrittenOverwritten,

            /// <summary>overwritten before, referenced after</summary>
            OverwrittenReferenced,

            /// <summary>referenced before, local after</summary>
            ReferencedLocal,

            /// <summary>referenced before, inherited after</summary>
            ReferencedInherited,

            /// <summary>referenced before, overwritten after</summary>
            ReferencedOverwritten,

            /// <summary>not changed</summary>
            ReferencedReferenced
        }


        /// <summary>
        /// returns true if the given inheritance indicator indicates some form of inheritance
        /// </summary>
        public static bool IsInherited(InheritanceDiff id)
        {
            // Only the state before counts here. InheritedLocal is true and LocalInherited is
            // false, and None is false.
            if (
                id == InheritanceDiff.InheritedInherited ||
                id == InheritanceDiff.InheritedLocal ||
                id == InheritanceDiff.InheritedOverwritten ||
                id == InheritanceDiff.InheritedReferenced

                )
            {
                // The same rule covers InheritedInherited, an unchanged pair.
                return true;
            }

            return false;
        }

        /// <summary>
        /// returns true if the given inheritance indicator indicates some form of overwriting
        /// </summary>
        public static bool IsOverwritten(InheritanceDiff id)
        {
            // Tests the state before only. OverwrittenInherited is true, InheritedOverwritten is
            // false, and None is false.
            if (
                id == InheritanceDiff.OverwrittenInherited ||
                id == InheritanceDiff.OverwrittenLocal ||
                id == InheritanceDiff.OverwrittenOverwritten ||
                id == InheritanceDiff.OverwrittenReferenced

                )
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// returns true if the given inheritance indicator indicates some form of referencing
        /// </summary>
        public static bool IsReferenced(InheritanceDiff id)
        {
            // Tests the state before only. ReferencedLocal is true, LocalReferenced is false, and
            // None is false.
            if (
                id == InheritanceDiff.ReferencedInherited ||
                id == InheritanceDiff.ReferencedLocal ||
                id == InheritanceDiff.ReferencedOverwritten ||
                id == InheritanceDiff.ReferencedReferenced
            )
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// returns true if the passed inheritance diff indicates a changed inheritance
        /// </summary>
        public static bool InheritanceHasChanged( InheritanceDiff id )
        {
            // These are the twelve pairs whose two halves differ.
            if (id == InheritanceDiff.ReferencedInherited ||
                id == InheritanceDiff.ReferencedLocal ||
                id == InheritanceDiff.ReferencedOverwritten ||

                id == InheritanceDiff.LocalReferenced ||

                id == InheritanceDiff.LocalInherited ||
                id == InheritanceDiff.LocalOverwritten ||
                id == InheritanceDiff.InheritedLocal ||

                id == InheritanceDiff.InheritedOverwritten ||
                id == InheritanceDiff.InheritedReferenced ||
                id == InheritanceDiff.OverwrittenLocal ||

                id == InheritanceDiff.OverwrittenInherited ||
                id == InheritanceDiff.OverwrittenReferenced 
                )
            {
                return true;
            }
            // The four same-to-same pairs and None count as unchanged.
            return false;
        }

    }
}
