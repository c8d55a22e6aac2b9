using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDtcConnector
    /// </summary>
    public class DtcConnectorDiff : QualifiedDiff
    {
        /// <summary>
        /// standard specified value _DtcDopRef_ of Type _VDtcDop_ inside a VDtcConnector
        /// </summary>
        public DtcDopLinkDiff DtcDopRef
        {
            set
            {
                // The DOP reference and the DTC short-name reference sit under separate keys and
                // can be set independently.
                mProperties["DtcDopRef"] = value;
            }

            get
            {
                // The constructor stores no keys, so both getters return null until the compare
                // fills them.
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcDopRef", out tmp);
                }
                // Null when the key is absent or holds another diff type.
                return tmp as DtcDopLinkDiff;
            }
        }

        /// <summary>
        /// standard specified value _DtcSnref_ of Type _VDtc_ inside a VDtcConnector
        /// </summary>
        public DtcLinkDiff DtcSnref
        {
            set
            {
                mProperties["DtcSnref"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcSnref", out tmp);
                }
                // Null when the key is absent or holds another diff type.
                return tmp as DtcLinkDiff;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDtcConnector Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when the base field is empty or holds another element type.
                return mLeft as VDtcConnector;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDtcConnector Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDtcConnector;
            }
        }


        /// <summary>
        /// constructor of _DtcConnectorDiff_
        /// </summary>
        public DtcConnectorDiff(VDtcConnector left, VDtcConnector right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// constructor of _DtcConnectorDiff_
        /// </summary>
        public DtcConnectorDiff(VDtcConnector left, VDtcConnector right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DtcConnectorDiff_
        /// </summary>
        private DtcConnectorDiff()
            : this((VDtcConnector)null, (VDtcConnector)null, DiffResult.Unknown)
        {
            /* no-op */
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself to the diff visitor.
            visitor.VisitDtcConnector(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added connector exists only on the right, so Right is visited. All other results
            // visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcConnector(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDtcConnector(Left);

        }
    }


}
