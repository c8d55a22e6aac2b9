using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for qualified
    /// </summary>
    public abstract class QualifiedDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// An abbreviation or acronym for the object.
        /// </summary>
        public PrimitiveTypeDiff<string> ShortName { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("ShortName", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["ShortName"] = value; } }

        /// <summary>
        /// A explanation of the object which is intended to compensate the brevity of
        /// the short name.
        /// </summary>
        public TextDiff LongName { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("LongName", out diff); return diff as TextDiff; } set { mProperties["LongName"] = value; } }

        /// <summary>
        /// Descriptive text for the object. While the short name and the long name are
        /// mainly used to identify objects (they are intended to be used in GUIs or reports),
        /// the description is intended to capture the intent of the object in depth (e.g.
        /// for generating RTF documentation).
        /// </summary>
        public DescriptionDiff Desc { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Desc", out diff); return diff as DescriptionDiff; } set { mProperties["Desc"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VQualified Left
        {
            // Returns null when no left element is set or it is not a VQualified; derived classes
            // hide this getter over the same field.
            get { return mLeft as VQualified; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VQualified Right
        {
            // Returns null when no right element is set or it is not a VQualified.
            get { return mRight as VQualified; }
            // Writes the field the derived Right properties also read, which cast it to their own
            // type.
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public QualifiedDiff(VQualified left, VQualified right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown; only derived constructors can call it because the class is
        /// abstract.
        /// </summary>
        public QualifiedDiff(VQualified left, VQualified right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown; private, so derived classes cannot chain to it.
        /// </summary>
        private QualifiedDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
