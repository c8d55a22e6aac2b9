/*
 * Typed diff node for a pair of VEnvDataDesc elements, built on QualifiedDiff. It narrows both
 * sides to VEnvDataDesc and sends visitors either to this diff or to the side chosen by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for env data desc
    /// </summary>
    public class EnvDataDescDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast means the getter yields null whenever the field holds something other than a
        /// VEnvDataDesc.
        /// </summary>
        public new VEnvDataDesc Left
        {
            get { return mLeft as VEnvDataDesc; }
            set { mLeft = value; }
        }

        public new VEnvDataDesc Right
        {
            get { return mRight as VEnvDataDesc; }
            set { mRight = value; }
        }

        public EnvDataDescDiff(VEnvDataDesc left, VEnvDataDesc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EnvDataDescDiff(VEnvDataDesc left, VEnvDataDesc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EnvDataDescDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvDataDesc(this);
        }

        /// <summary>
        /// Right is visited only for Added; every other result, Unknown included, visits Left,
        /// which may be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEnvDataDesc(Right);
            }
            else
            {
                visitor.VisitEnvDataDesc(Left);
            }
        }
    }
}
