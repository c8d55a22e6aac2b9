/*
 * Defines diff nodes for the ODX 2.2.0 table elements: tables, table entries, table keys, key
 * links, table links, row connectors and rows. Each node pairs a left and a right model element
 * with a DiffResult. Each compared child is a typed property that reads and writes the inherited
 * mProperties dictionary under the property's own name. The getters use TryGetValue plus an `as`
 * cast, so a missing dictionary, a missing key or a value of another type all give null. Each
 * class has two Accept overloads: one hands the diff node itself to an OdxDiffModelVisitor, the
 * other hands the underlying model element to a VOdxElementVisitor.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.DiffModel220;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff node for a pair of VTable elements. Besides its scalar strings (labels, ids, semantic)
    /// it holds nested diffs for admin data, the key data-object-prop link, the row wrappers,
    /// diag-comm connectors and SDGs, all kept in mProperties.
    /// </summary>
    public class TableDiff : QualifiedDiff, Vector.DiffModel220.IDiffElement
    {
        public PrimitiveTypeDiff<string> KeyLabel
        {
            get
            {
                // Starts as null so that the result stays null when the dictionary is absent or
                // holds no "KeyLabel" entry.
                IDiffElement result = null;
                // The getter checks for a null dictionary and so works on a node with no recorded
                // properties; the matching setter indexes mProperties directly and needs it to
                // exist.
                if (mProperties != null) { mProperties.TryGetValue("KeyLabel", out result); }
                // The `as` cast turns an entry of any other diff type into null instead of
                // throwing, so callers must treat null as either "not recorded" or "stored under
                // the wrong type".
                return result as PrimitiveTypeDiff<string>;
            }
            // Stores the value under the same literal key the getter reads. Assigning null leaves
            // a null entry, which the getter then reports as null, just like a missing key.
            set { mProperties["KeyLabel"] = value; }
        }
        public PrimitiveTypeDiff<string> StructLabel
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("StructLabel", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["StructLabel"] = value; }
        }
        public Vector.DiffModel220.AdminDataDiff AdminData
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("AdminData", out result); }
                return result as Vector.DiffModel220.AdminDataDiff;
            }
            set { mProperties["AdminData"] = value; }
        }
        public Vector.DiffModel220.DataObjectPropLinkDiff KeyDopRef
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("KeyDopRef", out result); }
                return result as Vector.DiffModel220.DataObjectPropLinkDiff;
            }
            set { mProperties["KeyDopRef"] = value; }
        }
        public Vector.DiffModel220.RowWrapperCollectionDiff RowWrapperCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("RowWrapperCollection", out result); }
                return result as Vector.DiffModel220.RowWrapperCollectionDiff;
            }
            set { mProperties["RowWrapperCollection"] = value; }
        }
        public Vector.DiffModel220.TableDiagCommConnectorCollectionDiff TableDiagCommConnectorCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("TableDiagCommConnectorCollection", out result); }
                return result as Vector.DiffModel220.TableDiagCommConnectorCollectionDiff;
            }
            set { mProperties["TableDiagCommConnectorCollection"] = value; }
        }
        public Vector.DiffModel220.SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("SdgCollection", out result); }
                return result as Vector.DiffModel220.SdgCollectionDiff;
            }
            set { mProperties["SdgCollection"] = value; }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Id", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Oid", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Oid"] = value; }
        }
        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Semantic", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Semantic"] = value; }
        }
        /// <summary>
        /// `new` hides the base Left rather than overriding it, so code holding this node through a
        /// base-class reference sees the base property, not this typed one. Both views read and
        /// write the same mLeft field.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VTable Left
        {
            // Returns null when mLeft holds something other than a VTable, for example when the
            // base setter stored a different element type.
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTable; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTable Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTable; }
            set { mRight = value; }
        }
        /// <summary>
        /// Main constructor; the base class receives the two elements and the result unchanged.
        /// Either side may be null here, as the parameterless constructor below shows.
        /// </summary>
        public TableDiff(Vector.ODXToolset.ODX220Model.VTable left, Vector.ODXToolset.ODX220Model.VTable right, DiffResult result) : base(left, right, result) { }
        /// <summary>
        /// Convenience overload for callers that do not know the outcome yet; it records
        /// DiffResult.Unknown.
        /// </summary>
        public TableDiff(Vector.ODXToolset.ODX220Model.VTable left, Vector.ODXToolset.ODX220Model.VTable right) : this(left, right, DiffResult.Unknown) { }
        /// <summary>
        /// Private, so it is reachable only from inside the class or through reflection. It builds
        /// an empty node with both sides null and an Unknown result.
        /// </summary>
        private TableDiff() : this(null, null, DiffResult.Unknown) { }
        /// <summary>
        /// Double dispatch on the diff tree: the visitor receives this TableDiff and decides itself
        /// whether to descend into the child diffs.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTable(this);
        }
        /// <summary>
        /// Dispatches the model element rather than the diff node, so a plain ODX element visitor
        /// can process diff results.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right. Every other result, including Unknown, selects
            // Left. For example, Added visits Right while Removed visits Left; if Left is null for
            // some other result, the visitor receives null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTable(Right);
            }
            else
            {
                visitor.VisitTable(Left);
            }
        }
    }
    /// <summary>
    /// Diff node for a pair of VTableEntry parameters. It builds on PositionableParamDiff and adds
    /// the row-fragment target and the referenced table row.
    /// </summary>
    public class TableEntryDiff : PositionableParamDiff, Vector.DiffModel220.IDiffElement
    {
        /// <summary>
        /// The type argument is the nested VTableEntry.VRowFragment. An entry stored under "Target"
        /// as, say, PrimitiveTypeDiff&lt;string&gt; does not match this cast, so the getter returns
        /// null.
        /// </summary>
        public PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VTableEntry.VRowFragment> Target
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Target", out result); }
                return result as PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VTableEntry.VRowFragment>;
            }
            set { mProperties["Target"] = value; }
        }
        /// <summary>
        /// Reads the "TableRowRef" key, which is distinct from the "TableRowSnref" key that
        /// TableRowConnectorDiff uses for the same link type.
        /// </summary>
        public Vector.DiffModel220.TableRowLinkDiff TableRowRef
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("TableRowRef", out result); }
                return result as Vector.DiffModel220.TableRowLinkDiff;
            }
            set { mProperties["TableRowRef"] = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableEntry Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableEntry; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableEntry Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableEntry; }
            set { mRight = value; }
        }
        /// <summary>
        /// Passes the typed entries to PositionableParamDiff; the two-argument and private
        /// overloads below default the result to Unknown.
        /// </summary>
        public TableEntryDiff(Vector.ODXToolset.ODX220Model.VTableEntry left, Vector.ODXToolset.ODX220Model.VTableEntry right, DiffResult result) : base(left, right, result) { }
        public TableEntryDiff(Vector.ODXToolset.ODX220Model.VTableEntry left, Vector.ODXToolset.ODX220Model.VTableEntry right) : this(left, right, DiffResult.Unknown) { }
        private TableEntryDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableEntry(this);
        }
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Same rule as the other nodes: Added selects the right VTableEntry, and any other
            // result selects the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableEntry(Right);
            }
            else
            {
                visitor.VisitTableEntry(Left);
            }
        }
    }
    /// <summary>
    /// Diff node for a pair of VTableKey parameters, holding the key's id and a link that may point
    /// at a table or at a table row.
    /// </summary>
    public class TableKeyDiff : PositionableParamDiff, Vector.DiffModel220.IDiffElement
    {
        /// <summary>
        /// Typed as a choice interface, so the stored value may be any diff that implements it.
        /// Callers must use the interface's own Is/GetAs methods to learn which link kind it holds.
        /// </summary>
        public Vector.DiffModel220.IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff OdxlinkToTableSnrefToTableTableRowLinkChoice
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("OdxlinkToTableSnrefToTableTableRowLinkChoice", out result); }
                return result as Vector.DiffModel220.IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff;
            }
            set { mProperties["OdxlinkToTableSnrefToTableTableRowLinkChoice"] = value; }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Id", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }
        /// <summary>
        /// Hides the base Left with a VTableKey-typed view over mLeft; a non-VTableKey value reads
        /// as null.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VTableKey Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableKey; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableKey Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableKey; }
            set { mRight = value; }
        }
        public TableKeyDiff(Vector.ODXToolset.ODX220Model.VTableKey left, Vector.ODXToolset.ODX220Model.VTableKey right, DiffResult result) : base(left, right, result) { }
        public TableKeyDiff(Vector.ODXToolset.ODX220Model.VTableKey left, Vector.ODXToolset.ODX220Model.VTableKey right) : this(left, right, DiffResult.Unknown) { }
        private TableKeyDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableKey(this);
        }
        /// <summary>
        /// Added visits Right; every other result visits Left.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableKey(Right);
            }
            else
            {
                visitor.VisitTableKey(Left);
            }
        }
    }
    /// <summary>
    /// Diff node for a link to a table key. It also implements a choice interface whose
    /// alternatives cover coded-const, value, phys-const and table-key references, and this node
    /// answers only as the table-key alternative.
    /// </summary>
    public class TableKeyLinkDiff : OdxElementDiff, Vector.DiffModel220.ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff, Vector.DiffModel220.IDiffElement
    {
        /// <summary>
        /// The raw link diff. The two table-key checks at the end of the class read its IsSnref and
        /// IsSnpathref results.
        /// </summary>
        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Link", out result); }
                return result as Vector.DiffModel220.ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        /// <summary>
        /// The resolved target key diff, stored separately from the link under the "TableKey"
        /// entry.
        /// </summary>
        public Vector.DiffModel220.TableKeyDiff TableKey
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("TableKey", out result); }
                return result as Vector.DiffModel220.TableKeyDiff;
            }
            set { mProperties["TableKey"] = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableKeyLink Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableKeyLink; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableKeyLink Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableKeyLink; }
            set { mRight = value; }
        }
        public TableKeyLinkDiff(Vector.ODXToolset.ODX220Model.VTableKeyLink left, Vector.ODXToolset.ODX220Model.VTableKeyLink right, DiffResult result) : base(left, right, result) { }
        public TableKeyLinkDiff(Vector.ODXToolset.ODX220Model.VTableKeyLink left, Vector.ODXToolset.ODX220Model.VTableKeyLink right) : this(left, right, DiffResult.Unknown) { }
        private TableKeyLinkDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableKeyLink(this);
        }
        /// <summary>
        /// Chooses the side to visit in the same way as the other nodes: Right for Added, Left
        /// otherwise.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableKeyLink(Right);
            }
            else
            {
                visitor.VisitTableKeyLink(Left);
            }
        }
        /// <summary>
        /// This node is never a coded-const, value or phys-const reference. Each of those six Is
        /// methods returns a constant false, and each matching GetAs returns null, whatever the
        /// link holds.
        /// </summary>
        public bool IsCodedConstSnref()
        {
            return false;
        }
        public Vector.DiffModel220.CodedConstLinkDiff GetAsCodedConstSnref()
        {
            return null;
        }
        public bool IsCodedConstSnpathref()
        {
            return false;
        }
        public Vector.DiffModel220.CodedConstLinkDiff GetAsCodedConstSnpathref()
        {
            return null;
        }
        public bool IsValueSnref()
        {
            return false;
        }
        public Vector.DiffModel220.ValueLinkDiff GetAsValueSnref()
        {
            return null;
        }
        public bool IsValueSnpathref()
        {
            return false;
        }
        public Vector.DiffModel220.ValueLinkDiff GetAsValueSnpathref()
        {
            return null;
        }
        public bool IsPhysConstSnref()
        {
            return false;
        }
        public Vector.DiffModel220.PhysConstLinkDiff GetAsPhysConstSnref()
        {
            return null;
        }
        public bool IsPhysConstSnpathref()
        {
            return false;
        }
        public Vector.DiffModel220.PhysConstLinkDiff GetAsPhysConstSnpathref()
        {
            return null;
        }
        /// <summary>
        /// True only when a link is present and reports itself as an SNREF. With no "Link" entry,
        /// or a value of another type under that key, the result is false.
        /// </summary>
        public bool IsTableKeySnref()
        {
            return Link != null && Link.IsSnref();
        }
        public Vector.DiffModel220.TableKeyLinkDiff GetAsTableKeySnref()
        {
            // Returns this node itself, not a copy, when the check passes, so any change made
            // through the result changes this node. For example, with Link null both this and
            // GetAsTableKeySnpathref return null.
            if (!IsTableKeySnref()) { return null; }
            return this;
        }
        public bool IsTableKeySnpathref()
        {
            // Works like the SNREF check but asks the link whether it is an SNPATHREF.
            return Link != null && Link.IsSnpathref();
        }
        public Vector.DiffModel220.TableKeyLinkDiff GetAsTableKeySnpathref()
        {
            if (!IsTableKeySnpathref()) { return null; }
            return this;
        }
    }
    /// <summary>
    /// Diff node for a pair of VTableLink elements: the link itself plus the table diff it resolves
    /// to.
    /// </summary>
    public class TableLinkDiff : OdxElementDiff, Vector.DiffModel220.IDiffElement
    {
        public Vector.DiffModel220.ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Link", out result); }
                return result as Vector.DiffModel220.ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        /// <summary>
        /// Holds a full TableDiff, so visiting through this property can reach that table's rows
        /// and properties.
        /// </summary>
        public Vector.DiffModel220.TableDiff Table
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Table", out result); }
                return result as Vector.DiffModel220.TableDiff;
            }
            set { mProperties["Table"] = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableLink Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableLink; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableLink Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableLink; }
            set { mRight = value; }
        }
        public TableLinkDiff(Vector.ODXToolset.ODX220Model.VTableLink left, Vector.ODXToolset.ODX220Model.VTableLink right, DiffResult result) : base(left, right, result) { }
        public TableLinkDiff(Vector.ODXToolset.ODX220Model.VTableLink left, Vector.ODXToolset.ODX220Model.VTableLink right) : this(left, right, DiffResult.Unknown) { }
        private TableLinkDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableLink(this);
        }
        /// <summary>
        /// Added visits the right VTableLink; any other result visits the left one.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableLink(Right);
            }
            else
            {
                visitor.VisitTableLink(Left);
            }
        }
    }
    /// <summary>
    /// Diff node for a pair of VTableRowConnector elements, combining the reference to a table and
    /// the short-name reference to one of its rows.
    /// </summary>
    public class TableRowConnectorDiff : QualifiedDiff, Vector.DiffModel220.IDiffElement
    {
        /// <summary>
        /// A TableLinkDiff, so the referenced table is available through its Table property once it
        /// has been stored.
        /// </summary>
        public Vector.DiffModel220.TableLinkDiff TableRef
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("TableRef", out result); }
                return result as Vector.DiffModel220.TableLinkDiff;
            }
            set { mProperties["TableRef"] = value; }
        }
        /// <summary>
        /// Reads the "TableRowSnref" key; the row is named within the table that TableRef points
        /// to.
        /// </summary>
        public Vector.DiffModel220.TableRowLinkDiff TableRowSnref
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("TableRowSnref", out result); }
                return result as Vector.DiffModel220.TableRowLinkDiff;
            }
            set { mProperties["TableRowSnref"] = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableRowConnector Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableRowConnector; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableRowConnector Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableRowConnector; }
            set { mRight = value; }
        }
        public TableRowConnectorDiff(Vector.ODXToolset.ODX220Model.VTableRowConnector left, Vector.ODXToolset.ODX220Model.VTableRowConnector right, DiffResult result) : base(left, right, result) { }
        public TableRowConnectorDiff(Vector.ODXToolset.ODX220Model.VTableRowConnector left, Vector.ODXToolset.ODX220Model.VTableRowConnector right) : this(left, right, DiffResult.Unknown) { }
        private TableRowConnectorDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableRowConnector(this);
        }
        /// <summary>
        /// Visits the right connector for Added and the left one for every other result.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableRowConnector(Right);
            }
            else
            {
                visitor.VisitTableRowConnector(Left);
            }
        }
    }
    /// <summary>
    /// Diff node for a pair of VTableRow elements. It is the richest node here, with a key, a
    /// DOP-or-structure choice, SDGs, audience, functional classes, state references, admin data
    /// and several flags. It also implements IRowWrapperDiff, so it can sit in a row-wrapper list
    /// next to row references.
    /// </summary>
    public class TableRowDiff : QualifiedDiff, Vector.DiffModel220.IRowWrapperDiff, Vector.DiffModel220.IDiffElement
    {
        public PrimitiveTypeDiff<string> Key
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Key", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Key"] = value; }
        }
        /// <summary>
        /// A choice interface: the stored diff may stand for either a data-object-prop link or a
        /// structure link, and callers decide which through the interface.
        /// </summary>
        public Vector.DiffModel220.IDataObjectPropLinkStructureLinkChoiceDiff DataObjectPropLinkStructureLinkChoice
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("DataObjectPropLinkStructureLinkChoice", out result); }
                return result as Vector.DiffModel220.IDataObjectPropLinkStructureLinkChoiceDiff;
            }
            set { mProperties["DataObjectPropLinkStructureLinkChoice"] = value; }
        }
        public Vector.DiffModel220.SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("SdgCollection", out result); }
                return result as Vector.DiffModel220.SdgCollectionDiff;
            }
            set { mProperties["SdgCollection"] = value; }
        }
        public Vector.DiffModel220.AudienceDiff Audience
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Audience", out result); }
                return result as Vector.DiffModel220.AudienceDiff;
            }
            set { mProperties["Audience"] = value; }
        }
        public Vector.DiffModel220.FunctClassLinkCollectionDiff FunctClassLinkCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("FunctClassLinkCollection", out result); }
                return result as Vector.DiffModel220.FunctClassLinkCollectionDiff;
            }
            set { mProperties["FunctClassLinkCollection"] = value; }
        }
        public Vector.DiffModel220.StateTransitionRefCollectionDiff StateTransitionRefCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("StateTransitionRefCollection", out result); }
                return result as Vector.DiffModel220.StateTransitionRefCollectionDiff;
            }
            set { mProperties["StateTransitionRefCollection"] = value; }
        }
        public Vector.DiffModel220.PreConditionStateRefCollectionDiff PreConditionStateRefCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("PreConditionStateRefCollection", out result); }
                return result as Vector.DiffModel220.PreConditionStateRefCollectionDiff;
            }
            set { mProperties["PreConditionStateRefCollection"] = value; }
        }
        public Vector.DiffModel220.AdminDataDiff AdminData
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("AdminData", out result); }
                return result as Vector.DiffModel220.AdminDataDiff;
            }
            set { mProperties["AdminData"] = value; }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Id", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Oid", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Oid"] = value; }
        }
        /// <summary>
        /// Flags are stored as PrimitiveTypeDiff&lt;bool&gt;. A flag stored with another type
        /// argument, or not stored at all, reads as null rather than false, so null and false must
        /// be told apart.
        /// </summary>
        public PrimitiveTypeDiff<bool> IsExecutable
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("IsExecutable", out result); }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsExecutable"] = value; }
        }
        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("Semantic", out result); }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Semantic"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsMandatory
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("IsMandatory", out result); }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsMandatory"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsFinal
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null) { mProperties.TryGetValue("IsFinal", out result); }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsFinal"] = value; }
        }
        /// <summary>
        /// Typed view over mLeft; it gives null if mLeft is not a VTableRow.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VTableRow Left
        {
            get { return mLeft as Vector.ODXToolset.ODX220Model.VTableRow; }
            set { mLeft = value; }
        }
        public new Vector.ODXToolset.ODX220Model.VTableRow Right
        {
            get { return mRight as Vector.ODXToolset.ODX220Model.VTableRow; }
            set { mRight = value; }
        }
        public TableRowDiff(Vector.ODXToolset.ODX220Model.VTableRow left, Vector.ODXToolset.ODX220Model.VTableRow right, DiffResult result) : base(left, right, result) { }
        public TableRowDiff(Vector.ODXToolset.ODX220Model.VTableRow left, Vector.ODXToolset.ODX220Model.VTableRow right) : this(left, right, DiffResult.Unknown) { }
        private TableRowDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTableRow(this);
        }
        /// <summary>
        /// Right is visited for Added, and Left for any other result.
        /// </summary>
        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitTableRow(Right);
            }
            else
            {
                visitor.VisitTableRow(Left);
            }
        }
        /// <summary>
        /// As a row-wrapper alternative this node is always the row itself and never a reference,
        /// so this returns false and GetAsTableRowRef returns null.
        /// </summary>
        public bool IsTableRowRef()
        {
            return false;
        }
        public Vector.DiffModel220.TableRowLinkDiff GetAsTableRowRef()
        {
            return null;
        }
        /// <summary>
        /// Constant true, which lets code holding an IRowWrapperDiff pick out actual rows without a
        /// type test.
        /// </summary>
        public bool IsTableRow()
        {
            return true;
        }
        /// <summary>
        /// Returns this same node, so the result and the wrapper are one object.
        /// </summary>
        public Vector.DiffModel220.TableRowDiff GetAsTableRow()
        {
            return this;
        }
    }
}
