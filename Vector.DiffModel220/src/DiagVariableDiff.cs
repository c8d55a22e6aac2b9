/*
 * Holds the comparison result for a pair of diagnostic variables, keeping nested diffs for admin
 * data, the variable-group reference, software variables, a communication-relations choice and
 * special data groups, plus value diffs for Id, Oid and the read-before-write flag, in the shared
 * mProperties table. Each property uses the same null-tolerant, type-checked lookup under its own
 * fixed key. The class is the direct option of a proxy choice whose other option is
 * DiagVariableLinkDiff. Its constant query methods let callers branch on the proxy without
 * casting.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-VARIABLE element.
    /// </summary>
    public class DiagVariableDiff : QualifiedDiff, IDiagVariableProxyDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member ADMIN-DATA, Type: AdminDataDiff, Card.: 1</summary>
        public AdminDataDiff AdminData
        {
            get
            {
                // Returns null when mProperties is null, when the key is absent, or when the entry
                // is not an AdminDataDiff.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("AdminData", out element);
                }
                return element as AdminDataDiff;
            }
            set
            {
                this.mProperties["AdminData"] = value;
            }
        }

        /// <summary> Member VARIABLE-GROUP-REF, Type: VariableGroupLinkDiff, Card.: 1</summary>
        public VariableGroupLinkDiff VariableGroupRef
        {
            get
            {
                // Returns null unless a VariableGroupLinkDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("VariableGroupRef", out element);
                }
                return element as VariableGroupLinkDiff;
            }
            set
            {
                this.mProperties["VariableGroupRef"] = value;
            }
        }

        /// <summary> Member SW-VARIABLES, Type: SwVariableCollectionDiff, Card.: 1</summary>
        public SwVariableCollectionDiff SwVariableCollection
        {
            get
            {
                // The key names the collection, matching the property, and must match the setter's
                // string exactly.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("SwVariableCollection", out element);
                }
                return element as SwVariableCollectionDiff;
            }
            set
            {
                this.mProperties["SwVariableCollection"] = value;
            }
        }

        /// <summary> Member COMM-RELATIONS-SNREF-TO-TABLEROW-CHOICE, Type: ICommRelationsSnrefToTablerowChoiceDiff, Card.: 1</summary>
        public ICommRelationsSnrefToTablerowChoiceDiff CommRelationsSnrefToTablerowChoice
        {
            get
            {
                // The declared type is an interface, so any stored object implementing it passes
                // the as-cast; the concrete option is not checked here.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("CommRelationsSnrefToTablerowChoice", out element);
                }
                return element as ICommRelationsSnrefToTablerowChoiceDiff;
            }
            set
            {
                this.mProperties["CommRelationsSnrefToTablerowChoice"] = value;
            }
        }

        /// <summary> Member SDGS, Type: SdgCollectionDiff, Card.: 1</summary>
        public SdgCollectionDiff SdgCollection
        {
            get
            {
                // Returns null unless an SdgCollectionDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out element);
                }
                return element as SdgCollectionDiff;
            }
            set
            {
                this.mProperties["SdgCollection"] = value;
            }
        }

        /// <summary> Member ID, Type: PrimitiveTypeDiff<string>, Card.: 1</summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                // The as-cast requires exactly PrimitiveTypeDiff of string; a value diff with
                // another type argument reads as null.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("Id", out element);
                }
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                this.mProperties["Id"] = value;
            }
        }

        /// <summary> Member OID, Type: PrimitiveTypeDiff<string>, Card.: 1</summary>
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                // Oid uses its own key, independent of Id.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out element);
                }
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                this.mProperties["Oid"] = value;
            }
        }

        /// <summary> Member IS-READ-BEFORE-WRITE, Type: PrimitiveTypeDiff<bool>, Card.: 1</summary>
        public PrimitiveTypeDiff<bool> IsReadBeforeWrite
        {
            get
            {
                // Requires a bool value diff under this key; anything else reads as null.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("IsReadBeforeWrite", out element);
                }
                return element as PrimitiveTypeDiff<bool>;
            }
            set
            {
                this.mProperties["IsReadBeforeWrite"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagVariable Left
        {
            // The as-cast gives null when the stored left object is not a VDiagVariable.
            get { return this.mLeft as VDiagVariable; }
            set { this.mLeft = value; }
        }

        public VDiagVariable Right
        {
            get { return this.mRight as VDiagVariable; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagVariableDiff(VDiagVariable left, VDiagVariable right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagVariableDiff(VDiagVariable left, VDiagVariable right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Creates an instance with no sides and result Unknown; every member getter returns null
        /// until an entry is stored.
        /// </summary>
        private DiagVariableDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagVariable(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result, including Unknown, selects Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagVariable(this.Right);
            }
            else
            {
                visitor.VisitDiagVariable(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public bool IsDiagVariableRef()
        {
            // Constant false with a null conversion, since this class is the direct option, not
            // the reference.
            return false;
        }

        public DiagVariableLinkDiff GetAsDiagVariableRef()
        {
            return null;
        }

        /// <summary>
        /// Constant true identifies the direct option of the proxy choice.
        /// </summary>
        public bool IsDiagVariable()
        {
            return true;
        }

        /// <summary>
        /// Returns this instance itself, so the result is the same object the caller already holds.
        /// </summary>
        public DiagVariableDiff GetAsDiagVariable()
        {
            return this;
        }
        
        //------------------------------------------------------------
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
