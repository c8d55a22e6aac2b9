/*
 * Wraps a pair of additional-audience objects, a left one and a right one, together with a
 * comparison result. The per-property diffs for that pair live in the inherited mProperties
 * dictionary under fixed string keys. Typed getters read those entries back, and Left and Right
 * re-type the inherited mLeft and mRight fields. The two Accept overloads route a visitor either
 * to the diff itself or to one of the compared objects.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Adds Id and Oid to the ShortName, LongName and Desc entries inherited from QualifiedDiff,
    /// all kept in the same dictionary.
    /// </summary>
    public class AdditionalAudienceDiff : QualifiedDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                // Returns null when the dictionary is absent, when no "Id" entry exists, or when
                // the stored entry is not a string diff.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Oid"] = value; }
        }
        public new VAdditionalAudience Left
        {
            get { return mLeft as VAdditionalAudience; }
            set { mLeft = value; }
        }
        public new VAdditionalAudience Right
        {
            get { return mRight as VAdditionalAudience; }
            set { mRight = value; }
        }
        public AdditionalAudienceDiff(VAdditionalAudience left, VAdditionalAudience right, DiffResult result)
            : base(left, right, result)
        {
        }

        public AdditionalAudienceDiff(VAdditionalAudience left, VAdditionalAudience right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Private, so only code inside this class can create a diff with both sides null and an
        /// Unknown result.
        /// </summary>
        AdditionalAudienceDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAdditionalAudience(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result sends Right to the element visitor; every other result,
            // including the Unknown default, sends Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitAdditionalAudience(Right);
            else
                visitor.VisitAdditionalAudience(Left);
        }

    }
}
