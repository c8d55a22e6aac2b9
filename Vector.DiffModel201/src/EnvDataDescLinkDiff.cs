/*
 * Typed diff node for a pair of VEnvDataDescLink elements that also fills the env data desc branch
 * of IBasicStructureRefEnvDataDescRefChoiceDiff. Code holding that choice first asks
 * IsBasicStructureRef or IsEnvDataDescRef and then calls the matching GetAs method. This class
 * always answers as the env data desc branch, and its visitor dispatch works like that of the
 * other typed diffs.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for env data desc link
    /// </summary>
    public class EnvDataDescLinkDiff : OdxElementDiff, IBasicStructureRefEnvDataDescRefChoiceDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast makes the getter return null for any stored object that is not a
        /// VEnvDataDescLink.
        /// </summary>
        public new VEnvDataDescLink Left
        {
            get { return mLeft as VEnvDataDescLink; }
            set { mLeft = value; }
        }

        public new VEnvDataDescLink Right
        {
            get { return mRight as VEnvDataDescLink; }
            set { mRight = value; }
        }

        public EnvDataDescLinkDiff(VEnvDataDescLink left, VEnvDataDescLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EnvDataDescLinkDiff(VEnvDataDescLink left, VEnvDataDescLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EnvDataDescLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvDataDescLink(this);
        }

        /// <summary>
        /// Added passes Right; every other result passes Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEnvDataDescLink(Right);
            }
            else
            {
                visitor.VisitEnvDataDescLink(Left);
            }
        }

        /// <summary>
        /// Always false here, so GetAsBasicStructureRef returns null; callers should test before
        /// they cast.
        /// </summary>
        public bool IsBasicStructureRef()
        {
            return false;
        }

        public BasicStructureLinkDiff GetAsBasicStructureRef()
        {
            return null;
        }

        /// <summary>
        /// Always true, to match GetAsEnvDataDescRef, which returns this same diff object.
        /// </summary>
        public bool IsEnvDataDescRef()
        {
            return true;
        }

        public EnvDataDescLinkDiff GetAsEnvDataDescRef()
        {
            return this;
        }
    }
}
