using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for access level
    /// </summary>
    public class AccessLevelDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The level upon which the access to a diagnostic service is granted
        /// </summary>
        /// <default-value>0</default-value>
        public PrimitiveTypeDiff<uint> Value { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Value", out diff); return diff as PrimitiveTypeDiff<uint>; } set { mProperties["Value"] = value; } }

        /// <summary>
        /// The label for external access
        /// </summary>
        public DescriptionDiff Desc { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Desc", out diff); return diff as DescriptionDiff; } set { mProperties["Desc"] = value; } }

        /// <summary>
        /// Used to provide external access via the reference to the corresponding diagnostic service
        /// </summary>
        public DiagCommLinkDiff DiagCommSnref { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("DiagCommSnref", out diff); return diff as DiagCommLinkDiff; } set { mProperties["DiagCommSnref"] = value; } }

        /// <summary>
        /// The method to be invoked if an external access is done; the actual meaning
        /// and syntax of the contents is not defined by the ODX standard.
        /// </summary>
        /// <default-value>empty</default-value>
        public PrimitiveTypeDiff<string> ExternalAccessMethod { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("ExternalAccessMethod", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["ExternalAccessMethod"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VAccessLevel Left
        {
            // Returns null both when no left element is set and when the stored element is not a
            // VAccessLevel, so callers must check for null.
            get { return mLeft as VAccessLevel; }
            // Stores into the base class field that the element-visitor Accept reads back through
            // Left.
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VAccessLevel Right
        {
            // Returns null when the right side is unset or holds an element of another type; an
            // added access level has only this side to show.
            get { return mRight as VAccessLevel; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AccessLevelDiff(VAccessLevel left, VAccessLevel right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// The result starts as Unknown, which Accept with an element visitor treats like every
        /// non-added result and visits the left side.
        /// </summary>
        public AccessLevelDiff(VAccessLevel left, VAccessLevel right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with both sides null and result Unknown; being private, only this class
        /// or reflection can call it.
        /// </summary>
        private AccessLevelDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The visitor receives this diff itself, with its result and sub-differences, not the
        /// compared elements.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAccessLevel(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added element is visited through its right side; every other result,
            // including Unknown, visits the left one, and the visitor gets null if no left element
            // is set.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAccessLevel(Right as VAccessLevel);
            }
            else
            {
                visitor.VisitAccessLevel(Left as VAccessLevel);
            }
        }
    }
}
