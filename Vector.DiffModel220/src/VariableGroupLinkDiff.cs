/*
 * Compares two VVariableGroupLink references and keeps two child diffs in the base's mProperties
 * store, keyed by property name: the link's own diff under "Link" and the diff of the referenced
 * group under "VariableGroup". A diff-model visitor receives this object; an element visitor
 * receives the left or right VVariableGroupLink, chosen by the result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two variable group references (VARIABLE-GROUP-REF).
    /// </summary>
    public class VariableGroupLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement diff = null;
                // Gives null when there is no property store, when nothing is stored under "Link",
                // or when the stored value is not an ILinkDiff.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                return diff as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }

        public VariableGroupDiff VariableGroup
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("VariableGroup", out diff);
                }
                return diff as VariableGroupDiff;
            }
            // Writes under the same "VariableGroup" key that the getter reads; unlike the getter,
            // it relies on mProperties being present.
            set { mProperties["VariableGroup"] = value; }
        }

        public new VVariableGroupLink Left
        {
            get { return mLeft as VVariableGroupLink; }
            set { mLeft = value; }
        }

        public new VVariableGroupLink Right
        {
            get { return mRight as VVariableGroupLink; }
            set { mRight = value; }
        }

        public VariableGroupLinkDiff(VVariableGroupLink left, VVariableGroupLink right, DiffResult result)
            : base(left, right, result)
        { }

        public VariableGroupLinkDiff(VVariableGroupLink left, VVariableGroupLink right)
            : this(left, right, DiffResult.Unknown)
        { }

        private VariableGroupLinkDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitVariableGroupLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitVariableGroupLink(Right);
            }
            else
            {
                visitor.VisitVariableGroupLink(Left);
            }
        }
    }
}
