/*
 * Typed diff node for a pair of VEnvDataLink elements that fills the reference branch of
 * IEnvDataProxyDiff. Its answers mirror those of EnvDataDiff: IsEnvDataRef is true and IsEnvData
 * is false, and each GetAs method returns this diff or null to match. Callers should test with an
 * Is method before they take a GetAs result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for env data link
    /// </summary>
    public class EnvDataLinkDiff : OdxElementDiff, IEnvDataProxyDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast makes the getter yield null for any stored object that is not a
        /// VEnvDataLink.
        /// </summary>
        public new VEnvDataLink Left
        {
            get { return mLeft as VEnvDataLink; }
            set { mLeft = value; }
        }

        public new VEnvDataLink Right
        {
            get { return mRight as VEnvDataLink; }
            set { mRight = value; }
        }

        public EnvDataLinkDiff(VEnvDataLink left, VEnvDataLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EnvDataLinkDiff(VEnvDataLink left, VEnvDataLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EnvDataLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvDataLink(this);
        }

        /// <summary>
        /// With Added the visitor gets Right; with any other result it gets Left, which may be
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEnvDataLink(Right);
            }
            else
            {
                visitor.VisitEnvDataLink(Left);
            }
        }

        /// <summary>
        /// Always true, matching GetAsEnvDataRef, which returns this diff itself.
        /// </summary>
        public bool IsEnvDataRef()
        {
            return true;
        }

        public EnvDataLinkDiff GetAsEnvDataRef()
        {
            return this;
        }

        /// <summary>
        /// Always false here, so GetAsEnvData returns null.
        /// </summary>
        public bool IsEnvData()
        {
            return false;
        }

        public EnvDataDiff GetAsEnvData()
        {
            return null;
        }
    }
}
