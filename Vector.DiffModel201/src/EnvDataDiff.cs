/*
 * Typed diff node for a pair of VEnvData elements that also fills the env data branch of
 * IEnvDataProxyDiff. Callers test IsEnvData or IsEnvDataRef and then take the matching GetAs
 * result; EnvDataLinkDiff gives the mirror-image answers, so a holder of the interface can tell
 * the two apart without type checks.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for env data
    /// </summary>
    public class EnvDataDiff : QualifiedDiff, IEnvDataProxyDiff, IDiffElement
    {
        /// <summary>
        /// Reads the base field through as, so an object that is not a VEnvData reads back as null.
        /// </summary>
        public new VEnvData Left
        {
            get { return mLeft as VEnvData; }
            set { mLeft = value; }
        }

        public new VEnvData Right
        {
            get { return mRight as VEnvData; }
            set { mRight = value; }
        }

        public EnvDataDiff(VEnvData left, VEnvData right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EnvDataDiff(VEnvData left, VEnvData right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EnvDataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvData(this);
        }

        /// <summary>
        /// Only Added hands over Right; every other result hands over Left, which can be null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEnvData(Right);
            }
            else
            {
                visitor.VisitEnvData(Left);
            }
        }

        /// <summary>
        /// Always false for this class, so GetAsEnvDataRef returns null.
        /// </summary>
        public bool IsEnvDataRef()
        {
            return false;
        }

        public EnvDataLinkDiff GetAsEnvDataRef()
        {
            return null;
        }

        /// <summary>
        /// Always true, paired with GetAsEnvData returning this same object.
        /// </summary>
        public bool IsEnvData()
        {
            return true;
        }

        public EnvDataDiff GetAsEnvData()
        {
            return this;
        }
    }
}
