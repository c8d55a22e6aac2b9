/*
 * Compares two VDiagCommLink elements and keeps the diffs of the link and of the referenced
 * DiagComm as keyed entries in the inherited mProperties map. Through IDiagCommProxyDiff and
 * IMultipleEcuJobLinkDiagCommLinkChoiceDiff it plays the reference variant of those choices. Its
 * Is and GetAs methods answer only for the DiagComm reference case and return false or null for
 * all others. A visitor receives either this diff or one compared element, chosen by the result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DiagCommLinkDiff : OdxElementDiff, IDiagCommProxyDiff, IMultipleEcuJobLinkDiagCommLinkChoiceDiff, IDiffElement
    {
        #region Properties
        /// <summary>
        /// Link is typed by the ILinkDiff interface, so any diff implementing it passes the
        /// getter's check.
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out lPropertyTemp);
                }
                if (lPropertyTemp is ILinkDiff)
                {
                    return (ILinkDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["Link"] = value;
            }
        }

        /// <summary>
        /// DiagCommDiff is abstract, so any entry this returns is an instance of a derived diff
        /// class.
        /// </summary>
        public DiagCommDiff DiagComm
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagComm", out lPropertyTemp);
                }
                if (lPropertyTemp is DiagCommDiff)
                {
                    return (DiagCommDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["DiagComm"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDiagCommLink Left
        {
            get { return mLeft as VDiagCommLink; }
            set { mLeft = value; }
        }

        public new VDiagCommLink Right
        {
            get { return mRight as VDiagCommLink; }
            set { mRight = value; }
        }
        #endregion
        #region Constructors

        public DiagCommLinkDiff (VDiagCommLink left, VDiagCommLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagCommLinkDiff (VDiagCommLink left, VDiagCommLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagCommLinkDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagCommLink(this);
        }
    
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects the right element; any other result selects the left one.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagCommLink(this.Right);
            }
            else
            {
                visitor.VisitDiagCommLink(this.Left);
            }
        }
        /// <summary>
        /// Calling the Is method first lets callers avoid the null from the matching GetAs.
        /// </summary>
        public bool IsDiagService() { return false; }
		public DiagServiceDiff GetAsDiagService() { return null; }
        
        public bool IsSingleEcuJob() { return false; }
		public SingleEcuJobDiff GetAsSingleEcuJob() { return null; }
        
        /// <summary>
        /// This is the only true case: this diff is the DiagComm reference, and GetAsDiagCommRef
        /// returns the instance itself.
        /// </summary>
        public bool IsDiagCommRef() { return true; }
		public DiagCommLinkDiff GetAsDiagCommRef() { return this; }
        
        public bool IsMultipleEcuJobRef() { return false; }
        public MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef() { return null; }
    }
}
