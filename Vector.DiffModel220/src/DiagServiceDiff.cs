/*
 * Holds the comparison result for a pair of diagnostic services, keeping nested diffs for the
 * communication-parameter references, the request reference, the positive and negative response
 * references, the suppressable flag, and value diffs for two booleans and two enumerations, all in
 * the shared mProperties table. Each property uses the same null-tolerant, type-checked lookup
 * under its own key. The class is one option of a three-way proxy choice with single ECU jobs and
 * diag-comm references. Its query methods return constants that identify it as the service option.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-SERVICE element.
    /// </summary>
    public class DiagServiceDiff : DiagCommDiff, IDiagCommProxyDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member COMPARAM-REFS, Type: ComparamRefCollectionDiff, Card.: 1</summary>
        public ComparamRefCollectionDiff ComparamRefCollection
        {
            get
            {
                // Returns null when mProperties is null, when the key is absent, or when the entry
                // is not a ComparamRefCollectionDiff.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("ComparamRefCollection", out element);
                }
                return element as ComparamRefCollectionDiff;
            }
            set
            {
                this.mProperties["ComparamRefCollection"] = value;
            }
        }

        /// <summary> Member REQUEST-REF, Type: RequestLinkDiff, Card.: 1</summary>
        public RequestLinkDiff RequestRef
        {
            get
            {
                // The key differs from the element name in the summary; it must match the string
                // used by the setter.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("RequestRef", out element);
                }
                return element as RequestLinkDiff;
            }
            set
            {
                this.mProperties["RequestRef"] = value;
            }
        }

        /// <summary> Member POS-RESPONSE-REFS, Type: PosResponseLinkCollectionDiff, Card.: 1</summary>
        public PosResponseLinkCollectionDiff PosResponseLinkCollection
        {
            get
            {
                // Returns null unless a PosResponseLinkCollectionDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("PosResponseLinkCollection", out element);
                }
                return element as PosResponseLinkCollectionDiff;
            }
            set
            {
                this.mProperties["PosResponseLinkCollection"] = value;
            }
        }

        /// <summary> Member NEG-RESPONSE-REFS, Type: NegResponseLinkCollectionDiff, Card.: 1</summary>
        public NegResponseLinkCollectionDiff NegResponseLinkCollection
        {
            get
            {
                // Positive and negative responses use separate keys, so replacing one collection
                // never touches the other.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("NegResponseLinkCollection", out element);
                }
                return element as NegResponseLinkCollectionDiff;
            }
            set
            {
                this.mProperties["NegResponseLinkCollection"] = value;
            }
        }

        /// <summary> Member POS-RESPONSE-SUPPRESSABLE, Type: PosResponseSuppressableDiff, Card.: 1</summary>
        public PosResponseSuppressableDiff PosResponseSuppressable
        {
            get
            {
                // Returns null unless a PosResponseSuppressableDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("PosResponseSuppressable", out element);
                }
                return element as PosResponseSuppressableDiff;
            }
            set
            {
                this.mProperties["PosResponseSuppressable"] = value;
            }
        }

        /// <summary> Member IS-CYCLIC, Type: PrimitiveTypeDiff<bool>, Card.: 1</summary>
        public PrimitiveTypeDiff<bool> IsCyclic
        {
            get
            {
                // The as-cast needs exactly PrimitiveTypeDiff of bool; a value diff of another
                // type under this key reads as null.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("IsCyclic", out element);
                }
                return element as PrimitiveTypeDiff<bool>;
            }
            set
            {
                this.mProperties["IsCyclic"] = value;
            }
        }

        /// <summary> Member IS-MULTIPLE, Type: PrimitiveTypeDiff<bool>, Card.: 1</summary>
        public PrimitiveTypeDiff<bool> IsMultiple
        {
            get
            {
                // Kept separately from IsCyclic under its own key, although both share the same
                // value-diff type.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("IsMultiple", out element);
                }
                return element as PrimitiveTypeDiff<bool>;
            }
            set
            {
                this.mProperties["IsMultiple"] = value;
            }
        }

        /// <summary> Member ADDRESSING, Type: PrimitiveTypeDiff<VAddressing>, Card.: 1</summary>
        public PrimitiveTypeDiff<VDiagService.VAddressing> Addressing
        {
            get
            {
                // The type argument is the enumeration nested in VDiagService, and the as-cast
                // fails for a diff of any other enumeration or primitive type.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("Addressing", out element);
                }
                return element as PrimitiveTypeDiff<VDiagService.VAddressing>;
            }
            set
            {
                this.mProperties["Addressing"] = value;
            }
        }

        /// <summary> Member TRANSMISSION-MODE, Type: PrimitiveTypeDiff<VTransMode>, Card.: 1</summary>
        public PrimitiveTypeDiff<VDiagService.VTransMode> TransmissionMode
        {
            get
            {
                // Same pattern with the transmission-mode enumeration nested in VDiagService; a
                // value diff built for Addressing would read as null here.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("TransmissionMode", out element);
                }
                return element as PrimitiveTypeDiff<VDiagService.VTransMode>;
            }
            set
            {
                this.mProperties["TransmissionMode"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagService Left
        {
            // Returns null when the stored left object is not a VDiagService.
            get { return this.mLeft as VDiagService; }
            set { this.mLeft = value; }
        }

        public VDiagService Right
        {
            get { return this.mRight as VDiagService; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagServiceDiff(VDiagService left, VDiagService right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagServiceDiff(VDiagService left, VDiagService right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Builds an instance with no sides and result Unknown; the constructor bodies add nothing
        /// to mProperties.
        /// </summary>
        private DiagServiceDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagService(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; any other result, including Unknown, passes Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagService(this.Right);
            }
            else
            {
                visitor.VisitDiagService(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public bool IsDiagService()
        {
            // Of the three options, only this test answers true for this class, and
            // GetAsDiagService returns the instance itself.
            return true;
        }

        public DiagServiceDiff GetAsDiagService()
        {
            return this;
        }

        /// <summary>
        /// Constant false; the matching conversion below always returns null.
        /// </summary>
        public bool IsSingleEcuJob()
        {
            return false;
        }

        public SingleEcuJobDiff GetAsSingleEcuJob()
        {
            return null;
        }

        /// <summary>
        /// Constant false; GetAsDiagCommRef always returns null for this class.
        /// </summary>
        public bool IsDiagCommRef()
        {
            return false;
        }

        /// <summary>
        /// Callers holding the proxy interface should check the matching Is method before using
        /// this conversion, since it yields null here.
        /// </summary>
        public DiagCommLinkDiff GetAsDiagCommRef()
        {
            return null;
        }
        
        //------------------------------------------------------------
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
