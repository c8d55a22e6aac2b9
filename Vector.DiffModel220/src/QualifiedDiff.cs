/*
 * Abstract base for diffs of named elements, holding the short name, long name and description
 * diffs under the keys "ShortName", "LongName" and "Desc" in the inherited mProperties dictionary.
 * Subclasses such as AdditionalAudienceDiff and PhysSegmentDiff add further keys to that same
 * dictionary. Key strings must therefore stay unique across the hierarchy, because a subclass that
 * reused one of these keys would overwrite the entry read here.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public abstract class QualifiedDiff : OdxElementDiff
    {
        public PrimitiveTypeDiff<string> ShortName
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ShortName", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["ShortName"] = value; }
        }
        /// <summary>
        /// The long name is compared as a TextDiff and the description as a DescriptionDiff; a
        /// wrong-typed entry under either key reads back as null.
        /// </summary>
        public TextDiff LongName
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("LongName", out result);
                }
                return result as TextDiff;
            }
            set { mProperties["LongName"] = value; }
        }
        public DescriptionDiff Desc
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Desc", out result);
                }
                return result as DescriptionDiff;
            }
            set { mProperties["Desc"] = value; }
        }
        public new VQualified Left
        {
            get { return mLeft as VQualified; }
            set { mLeft = value; }
        }
        public new VQualified Right
        {
            get { return mRight as VQualified; }
            set { mRight = value; }
        }
        public QualifiedDiff(VQualified left, VQualified right, DiffResult result)
            : base(left, right, result)
        {
        }

        public QualifiedDiff(VQualified left, VQualified right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        QualifiedDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
