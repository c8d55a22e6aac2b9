/*
 * Holds the comparison result for a pair of diagnostic-object connectors, keeping four nested
 * collection diffs plus the Id and Oid value diffs in the shared mProperties table. Each property
 * reads its entry with a null-tolerant, type-checked lookup and writes it under a fixed key. The
 * class is one option of a choice interface whose other option is DiagObjectConnectorLinkDiff. The
 * four query methods answer with constants, so callers can branch on a choice-typed reference
 * without casting. Accept passes this diff to a model visitor, or one compared side to an element
 * visitor.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-OBJECT-CONNECTOR element.
    /// </summary>
    public class DiagObjectConnectorDiff : QualifiedDiff, IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member FUNCTION-DIAG-COMM-CONNECTOR-COLLECTION, Type: FunctionDiagCommConnectorCollectionDiff, Card.: 1</summary>
        public FunctionDiagCommConnectorCollectionDiff FunctionDiagCommConnectorCollection
        {
            get
            {
                // Null results come from three cases: mProperties is null, the key is absent, or
                // the entry is not a FunctionDiagCommConnectorCollectionDiff.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("FunctionDiagCommConnectorCollection", out element);
                }
                return element as FunctionDiagCommConnectorCollectionDiff;
            }
            set
            {
                this.mProperties["FunctionDiagCommConnectorCollection"] = value;
            }
        }

        /// <summary> Member TABLE-ROW-CONNECTOR-COLLECTION, Type: TableRowConnectorCollectionDiff, Card.: 1</summary>
        public TableRowConnectorCollectionDiff TableRowConnectorCollection
        {
            get
            {
                // Same lookup pattern; a mistyped key string here would not fail, it would make
                // the getter return null.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("TableRowConnectorCollection", out element);
                }
                return element as TableRowConnectorCollectionDiff;
            }
            set
            {
                this.mProperties["TableRowConnectorCollection"] = value;
            }
        }

        /// <summary> Member ENV-DATA-CONNECTOR-COLLECTION, Type: EnvDataConnectorCollectionDiff, Card.: 1</summary>
        public EnvDataConnectorCollectionDiff EnvDataConnectorCollection
        {
            get
            {
                // Returns null unless an EnvDataConnectorCollectionDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("EnvDataConnectorCollection", out element);
                }
                return element as EnvDataConnectorCollectionDiff;
            }
            set
            {
                this.mProperties["EnvDataConnectorCollection"] = value;
            }
        }

        /// <summary> Member DTC-CONNECTOR-COLLECTION, Type: DtcConnectorCollectionDiff, Card.: 1</summary>
        public DtcConnectorCollectionDiff DtcConnectorCollection
        {
            get
            {
                // Returns null unless a DtcConnectorCollectionDiff is stored under this key.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("DtcConnectorCollection", out element);
                }
                return element as DtcConnectorCollectionDiff;
            }
            set
            {
                this.mProperties["DtcConnectorCollection"] = value;
            }
        }

        /// <summary> Member ID, Type: PrimitiveTypeDiff<string>, Card.: 1</summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                // The as-cast needs the exact generic type, so a PrimitiveTypeDiff of any type
                // argument other than string stored under this key reads as null.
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
                // Oid uses its own key, so Id and Oid diffs are stored and read independently.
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

        //--------------------------------------------------

        public VDiagObjectConnector Left
        {
            // Returns null when the stored left object is not a VDiagObjectConnector.
            get { return this.mLeft as VDiagObjectConnector; }
            set { this.mLeft = value; }
        }

        public VDiagObjectConnector Right
        {
            get { return this.mRight as VDiagObjectConnector; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagObjectConnectorDiff(VDiagObjectConnector left, VDiagObjectConnector right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagObjectConnectorDiff(VDiagObjectConnector left, VDiagObjectConnector right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Builds an instance with no sides and result Unknown; the constructor bodies store no
        /// members, so every getter starts out returning null unless other code fills the table.
        /// </summary>
        private DiagObjectConnectorDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagObjectConnector(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; any other result, including Unknown, selects Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagObjectConnector(this.Right);
            }
            else
            {
                visitor.VisitDiagObjectConnector(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public bool IsDiagObjectConnector()
        {
            // Constant true identifies this option of the choice; DiagObjectConnectorLinkDiff
            // returns false here.
            return true;
        }

        /// <summary>
        /// Returns this instance itself, so no conversion or copy takes place.
        /// </summary>
        public DiagObjectConnectorDiff GetAsDiagObjectConnector()
        {
            return this;
        }

        /// <summary>
        /// Constant false, because this class is never the reference option of the choice.
        /// </summary>
        public bool IsDiagObjectConnectorRef()
        {
            return false;
        }

        /// <summary>
        /// Always null for this class, so callers should test IsDiagObjectConnectorRef first.
        /// </summary>
        public DiagObjectConnectorLinkDiff GetAsDiagObjectConnectorRef()
        {
            return null;
        }
        
        //------------------------------------------------------------
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
