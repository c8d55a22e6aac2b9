/*
 * Holds the diff between two VStaticField objects on top of FieldDiff. It adds child diffs for the
 * unsigned FixedNumberOfItems and ItemByteSize values, each stored in mProperties under its
 * property name. Accept passes this diff or one compared field to VisitStaticField.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StaticFieldDiff : FieldDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        /// <summary>
        /// The value is stored as PrimitiveTypeDiff&lt;uint&gt;. An entry with another generic
        /// argument, such as PrimitiveTypeDiff&lt;int&gt;, makes the getter return null.
        /// </summary>
        public PrimitiveTypeDiff<uint> FixedNumberOfItems
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FixedNumberOfItems", out diff);
                }
                return diff as PrimitiveTypeDiff<uint>; 
            }
            set { mProperties["FixedNumberOfItems"] = value; }
        }
        
        public PrimitiveTypeDiff<uint> ItemByteSize
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ItemByteSize", out diff);
                }
                return diff as PrimitiveTypeDiff<uint>; 
            }
            set { mProperties["ItemByteSize"] = value; }
        }
        
        /// <summary>
        /// Hides FieldDiff's Left with a VStaticField view of mLeft; the setter takes any
        /// VStaticField, null included.
        /// </summary>
        public new VStaticField Left
        {
            get { return mLeft as VStaticField; }
            set { mLeft = value; }
        }

        public new VStaticField Right
        {
            get { return mRight as VStaticField; }
            set { mRight = value; }
        }

        #endregion properties

        public StaticFieldDiff(VStaticField left, VStaticField right, DiffResult result)
            : base(left, right, result)
        { }

        /// <summary>
        /// With no result given, DiffResult.Unknown is handed to FieldDiff.
        /// </summary>
        public StaticFieldDiff(VStaticField left, VStaticField right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StaticFieldDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStaticField(this);
        }

        /// <summary>
        /// Added visits Right; every other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitStaticField(Right);
            }
            else
            {
                visitor.VisitStaticField(Left);
            }
        }
        #endregion automatically generated
    }
}
