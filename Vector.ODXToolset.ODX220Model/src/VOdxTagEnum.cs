/*
 * Lists the tag values an element can carry through SetOdxTag.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// ODX tag of an element where its kind alone does not tell it.
    /// </summary>
    public enum VOdxTagEnum
    {
        /// <summary>
        /// Numeric values follow declaration order from 0, so inserting a member shifts the values
        /// of every member after it.
        /// </summary>
        CLEAR_DYN_DEFINED_MESSAGE_REF,
        CLEAR_DYN_DEFINED_MESSAGE_SNREF,
        DATA_OBJECT_PROP_REF,
        DATA_OBJECT_PROP_SNREF,
        DENOMINATOR,
        DYN_DEFINED_MESSAGE_REF,
        DYN_DEFINED_MESSAGE_SNREF,
        eVT,
        FUNCT_RESOLUTION_LINK_REF,
        LOGICAL_LINK_REF,
        LONG_NAME,
        NUMERATOR,
        PHYS_RESOLUTION_LINK_REF,
        READ_DYN_DEFINED_MESSAGE_REF,
        READ_DYN_DEFINED_MESSAGE_SNREF,
        SN_SNREF,
        SN_TABLE_SNREF,
        SOURCE_SNREF,
        STARTSTATE_SNREF,
        TAG_I,
        TAG_J,
        TAG_L,
        TAG_M,
        TAG_N,
        TAG_SHORT_LABEL,
        TAG_T,
        TAG_THETA,
        TARGET_SNREF,
        /// <summary>
        /// Every element starts with this value, set by the VOdxElement constructor, until
        /// SetOdxTag replaces it.
        /// </summary>
        endOdxTagEnum
    }
}
