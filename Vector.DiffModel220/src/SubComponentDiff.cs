/*
 * Holds the diff between two VSubComponent objects. It gathers child diffs for the
 * SubComponentPattern, SubComponentParamConnector, TableRowConnector, EnvDataConnector and
 * DtcConnector collections and for the Id, Oid and Semantic strings. Each of these is an entry in
 * the inherited mProperties table, keyed by the property name and read back through an as-cast, so
 * that table is the only state the properties share. Left and Right give typed access to the
 * compared sub-components, and the Accept overloads dispatch to VisitSubComponent with the diff or
 * with one side.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SubComponentDiff : QualifiedDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public SubComponentPatternCollectionDiff SubComponentPatternCollection
        {
            get 
            {
                // diff starts null and TryGetValue leaves it null on a missing key, so an absent
                // collection diff and a missing table both give null.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SubComponentPatternCollection", out diff);
                }
                // An entry under this key that is not a SubComponentPatternCollectionDiff is also
                // reported as null.
                return diff as SubComponentPatternCollectionDiff; 
            }
            set { mProperties["SubComponentPatternCollection"] = value; }
        }
        
        public SubComponentParamConnectorCollectionDiff SubComponentParamConnectorCollection
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SubComponentParamConnectorCollection", out diff);
                }
                return diff as SubComponentParamConnectorCollectionDiff; 
            }
            set { mProperties["SubComponentParamConnectorCollection"] = value; }
        }
        
        public TableRowConnectorCollectionDiff TableRowConnectorCollection
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TableRowConnectorCollection", out diff);
                }
                return diff as TableRowConnectorCollectionDiff; 
            }
            set { mProperties["TableRowConnectorCollection"] = value; }
        }
        
        public EnvDataConnectorCollectionDiff EnvDataConnectorCollection
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EnvDataConnectorCollection", out diff);
                }
                return diff as EnvDataConnectorCollectionDiff; 
            }
            set { mProperties["EnvDataConnectorCollection"] = value; }
        }
        
        public DtcConnectorCollectionDiff DtcConnectorCollection
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DtcConnectorCollection", out diff);
                }
                return diff as DtcConnectorCollectionDiff; 
            }
            set { mProperties["DtcConnectorCollection"] = value; }
        }
        
        /// <summary>
        /// Id, Oid and Semantic each hold a PrimitiveTypeDiff&lt;string&gt; under their own key,
        /// separate from the collection entries.
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Id"] = value; }
        }
        
        public PrimitiveTypeDiff<string> Oid
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Oid"] = value; }
        }
        
        public PrimitiveTypeDiff<string> Semantic
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Semantic", out diff);
                }
                return diff as PrimitiveTypeDiff<string>; 
            }
            set { mProperties["Semantic"] = value; }
        }
        
        /// <summary>
        /// Reading gives null when mLeft is null or holds a type other than VSubComponent.
        /// </summary>
        public new VSubComponent Left
        {
            get { return mLeft as VSubComponent; }
            set { mLeft = value; }
        }

        public new VSubComponent Right
        {
            get { return mRight as VSubComponent; }
            set { mRight = value; }
        }

        #endregion properties

        /// <summary>
        /// The result is handed unchanged to QualifiedDiff along with both sub-components.
        /// </summary>
        public SubComponentDiff(VSubComponent left, VSubComponent right, DiffResult result)
            : base(left, right, result)
        { }

        /// <summary>
        /// Callers that do not yet know the outcome get DiffResult.Unknown.
        /// </summary>
        public SubComponentDiff(VSubComponent left, VSubComponent right)
            : this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Because this constructor is private, only code in this class can build the instance with
        /// both sides null and an Unknown result.
        /// </summary>
        private SubComponentDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        /// <summary>
        /// Passes this diff itself, so the visitor sees the child diffs rather than the model
        /// objects.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSubComponent(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits Right; Unknown and all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSubComponent(Right);
            }
            else
            {
                visitor.VisitSubComponent(Left);
            }
        }
        #endregion automatically generated
    }
}
