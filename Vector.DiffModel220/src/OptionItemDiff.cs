/*
 * Records how an OPTION-ITEM config item differs between a left and a right VOptionItem. The diffs
 * of its physical default value, item values, write audience and read audience are held as entries
 * of the inherited mProperties map. Each property uses the key equal to its own name, so
 * WriteAudience and ReadAudience, though both of type AudienceDiff, are kept apart only by those
 * keys. Accept passes either the diff or one compared side to a visitor.
 */
namespace Vector.DiffModel220
{
using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for OPTION-ITEM

/// </summary>

public class OptionItemDiff : ConfigItemDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for PHYSICAL-DEFAULT-VALUE

    /// </summary>

    public PrimitiveTypeDiff<string> PhysicalDefaultValue

    { 

        // A null map, a missing key or an entry that is not a PrimitiveTypeDiff<string> all give
        // null here.
        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("PhysicalDefaultValue", out idiffelem);

            return idiffelem as PrimitiveTypeDiff<string>;

        }

        set

        {

            mProperties["PhysicalDefaultValue"] = value;

        }

    }

    /// <summary>

    /// DIFF for ITEM-VALUE-COLLECTION

    /// </summary>

    public ItemValueCollectionDiff ItemValueCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("ItemValueCollection", out idiffelem);

            return idiffelem as ItemValueCollectionDiff;

        }

        set

        {

            mProperties["ItemValueCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for WRITE-AUDIENCE

    /// </summary>

    public AudienceDiff WriteAudience

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("WriteAudience", out idiffelem);

            return idiffelem as AudienceDiff;

        }

        set

        {

            // Using the ReadAudience key here would overwrite the read-audience diff, since both
            // entries share one map and one type.
            mProperties["WriteAudience"] = value;

        }

    }

    /// <summary>

    /// DIFF for READ-AUDIENCE

    /// </summary>

    public AudienceDiff ReadAudience

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("ReadAudience", out idiffelem);

            return idiffelem as AudienceDiff;

        }

        set

        {

            mProperties["ReadAudience"] = value;

        }

    }

    /// <summary>

    /// Link to left OPTION-ITEM

    /// </summary>

    public VOptionItem Left

    {

        // Returns null when mLeft holds anything other than a VOptionItem.
        get => mLeft as VOptionItem;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right OPTION-ITEM

    /// </summary>

    public VOptionItem Right

    {

        get => mRight as VOptionItem;

        set
        {
            mRight = value;
        }
    }

    #endregion Properties

    #region Constructors

    /// <summary>

    /// OEM-DIFF constructor with additional diff result information

    /// </summary>

    public OptionItemDiff(VOptionItem left, VOptionItem right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OptionItemDiff(VOptionItem left, VOptionItem right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private and parameterless, it yields a diff with both sides null and Result Unknown.
    /// </summary>
    private OptionItemDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOptionItem(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the right element is visited, for every other result the left one. An
            // Added diff with no right side therefore passes null to the visitor.
            if (Result == DiffResult.Added) visitor.VisitOptionItem(this.Right);
            else visitor.VisitOptionItem(this.Left);
        }

    #endregion Methods

    }

}
