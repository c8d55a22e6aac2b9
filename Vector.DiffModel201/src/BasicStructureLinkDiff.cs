/*
 * Diffs two VBasicStructureLink elements and dispatches visitors by result. It also fills one
 * branch of the basic-structure versus env-data-desc choice interface. The Is methods tell callers
 * which branch applies, and the matching GetAs method returns the typed diff.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for basic structure link
    /// </summary>
    public class BasicStructureLinkDiff : OdxElementDiff, IBasicStructureRefEnvDataDescRefChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft through an as cast, so a non-matching type reads as null.
        /// </summary>
        public new VBasicStructureLink Left
        {
            get { return mLeft as VBasicStructureLink; }
            set { mLeft = value; }
        }

        public new VBasicStructureLink Right
        {
            get { return mRight as VBasicStructureLink; }
            set { mRight = value; }
        }

        public BasicStructureLinkDiff(VBasicStructureLink left, VBasicStructureLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public BasicStructureLinkDiff(VBasicStructureLink left, VBasicStructureLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private BasicStructureLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBasicStructureLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitBasicStructureLink(Right);
            }
            else
            {
                visitor.VisitBasicStructureLink(Left);
            }
        }

        /// <summary>
        /// This diff is always the basic-structure branch of the choice, so this returns true, and
        /// GetAsBasicStructureRef returns this instance.
        /// </summary>
        public bool IsBasicStructureRef()
        {
            return true;
        }

        public BasicStructureLinkDiff GetAsBasicStructureRef()
        {
            return this;
        }

        /// <summary>
        /// The env-data-desc branch never applies here; GetAsEnvDataDescRef returns null, so
        /// callers should test IsEnvDataDescRef before using it.
        /// </summary>
        public bool IsEnvDataDescRef()
        {
            return false;
        }

        public EnvDataDescLinkDiff GetAsEnvDataDescRef()
        {
            return null;
        }
    }
}
