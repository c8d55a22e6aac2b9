/*
 * Diff nodes that pair a left and a right ODX model element with a DiffResult and hold the diffs
 * of their child properties. Each class stores those child diffs in the inherited mProperties
 * dictionary under a fixed property-name key. Typed getters look the key up and cast the entry,
 * and setters write the entry straight into the dictionary. Two Accept overloads dispatch to
 * visitors: one hands over the diff node itself, the other hands over a single model element,
 * chosen from the Result. Constructors without a result chain to DiffResult.Unknown, and private
 * parameterless constructors build an empty node with both sides null.
 */
namespace Vector.DiffModel201
{
    using Vector;
    using Vector.ODXToolset.ODX201Model;

    /// <summary>
    /// Compares a leading-length info type against any VDiagCodedType on the right, since the
    /// constructors accept the base coded type for the right side and Right is not re-declared with
    /// a narrower type.
    /// </summary>
    public class LeadingLengthInfoTypeDiff : DiagCodedTypeDiff, IDiffElement
    {
        /// <summary>
        /// Diff of the bit length, stored in mProperties under the key "BitLength".
        /// </summary>
        public PrimitiveTypeDiff<uint> BitLength
        {
            // TryGetValue leaves bitLength null when the key is absent, and the null check on
            // mProperties makes the getter return null rather than throw when no dictionary
            // exists. An entry of another type also yields null because of the as-cast.
            get { IDiffElement bitLength = null; if (mProperties != null) { mProperties.TryGetValue("BitLength", out bitLength); }
                return bitLength as PrimitiveTypeDiff<uint>; }
            // The indexer adds the key or replaces an existing entry, so assigning twice keeps
            // only the last diff.
            set { mProperties["BitLength"] = value; }
        }

        /// <summary>
        /// Hides the base Left with a narrower type. The getter returns null when the stored left
        /// element is not a VLeadingLengthInfoType.
        /// </summary>
        public new VLeadingLengthInfoType Left
        {
            get { return mLeft as VLeadingLengthInfoType; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Passes both sides and the result unchanged to the base, which owns mLeft, mRight and
        /// Result.
        /// </summary>
        public LeadingLengthInfoTypeDiff(VLeadingLengthInfoType left, VDiagCodedType right, DiffResult result)
            : base(left, right, result) {
        }

        /// <summary>
        /// Use this overload when the comparison outcome is not yet known, because Result starts as
        /// DiffResult.Unknown.
        /// </summary>
        public LeadingLengthInfoTypeDiff(VLeadingLengthInfoType left, VDiagCodedType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private parameterless constructor, so outside code cannot create an empty node. Both
        /// sides end up null and Result is Unknown.
        /// </summary>
        private LeadingLengthInfoTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Passes this diff node itself, so the visitor can read Result and the child property
        /// diffs.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLeadingLengthInfoType(this);
        }

        /// <summary>
        /// Visits exactly one element. It takes the right element only for added entries and the
        /// left element for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           // An Added result sends the right element. Removed, changed, unknown and any other
           // result send the left element.
           if (this.Result==DiffResult.Added) 
           {
               // The as-cast gives the visitor null when the right element is some other
               // VDiagCodedType rather than a VLeadingLengthInfoType.
               visitor.VisitLeadingLengthInfoType(Right as VLeadingLengthInfoType);
           }
           else
           {
               visitor.VisitLeadingLengthInfoType(Left);
           }
        }
    }

    /// <summary>
    /// Both sides are typed as VLengthDescriptor, and the class declares no property diffs of its
    /// own.
    /// </summary>
    public class LengthDescriptorDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left. The getter returns null if mLeft holds a different element type.
        /// </summary>
        public new VLengthDescriptor Left
        {
            get { return mLeft as VLengthDescriptor; }
            set { mLeft = value; }
        }

        public new VLengthDescriptor Right
        {
            get { return mRight as VLengthDescriptor; }
            set { mRight = value; }
        }

        /// <summary>
        /// Does not check its arguments, so either side may be null.
        /// </summary>
        public LengthDescriptorDiff(VLengthDescriptor left, VLengthDescriptor right, DiffResult result)
            : base(left, right, result) {
        }

        public LengthDescriptorDiff(VLengthDescriptor left, VLengthDescriptor right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives an empty node with Result Unknown.
        /// </summary>
        private LengthDescriptorDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLengthDescriptor(this);
        }

        /// <summary>
        /// For example, with Result Added the visitor receives Right, while with any other result
        /// it receives Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           // The right element is passed without a cast, because Right is already typed as
           // VLengthDescriptor here.
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLengthDescriptor(Right);
           }
           else
           {
               visitor.VisitLengthDescriptor(Left);
           }
        }
    }

    /// <summary>
    /// Diff of a length key. It extends the positionable-parameter diff and adds a data-object-prop
    /// link diff and an identifier diff.
    /// </summary>
    public class LengthKeyDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Stored under the key "DataObjectPropLink". The getter returns null when the entry is
        /// missing or is not a DataObjectPropLinkDiff.
        /// </summary>
        public DataObjectPropLinkDiff DataObjectPropLink
        {
            get { IDiffElement dataObjectPropLink = null; if (mProperties != null) { mProperties.TryGetValue("DataObjectPropLink", out dataObjectPropLink); }
                return dataObjectPropLink as DataObjectPropLinkDiff; }
            set { mProperties["DataObjectPropLink"] = value; }
        }

        /// <summary>
        /// Diff of the identifier string, stored under the key "Id".
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get { IDiffElement id = null; if (mProperties != null) { mProperties.TryGetValue("Id", out id); }
                return id as PrimitiveTypeDiff<string>; }
            set { mProperties["Id"] = value; }
        }

        public new VLengthKey Left
        {
            get { return mLeft as VLengthKey; }
            set { mLeft = value; }
        }

        public new VLengthKey Right
        {
            get { return mRight as VLengthKey; }
            set { mRight = value; }
        }

        /// <summary>
        /// The base constructor receives both sides, and the typed Left and Right read them back
        /// through as-casts.
        /// </summary>
        public LengthKeyDiff(VLengthKey left, VLengthKey right, DiffResult result)
            : base(left, right, result) {
        }

        public LengthKeyDiff(VLengthKey left, VLengthKey right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private LengthKeyDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLengthKey(this);
        }

        /// <summary>
        /// Result Added hands Right to VisitLengthKey, and every other result hands Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLengthKey(Right);
           }
           else
           {
               visitor.VisitLengthKey(Left);
           }
        }
    }

    /// <summary>
    /// Diff of a length-key reference. It holds the diff of the link itself and the diff of the
    /// length key it points to, as two separate entries.
    /// </summary>
    public class LengthKeyLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed through the ILinkDiff interface, so any link diff that implements it can be stored
        /// under "Link".
        /// </summary>
        public ILinkDiff Link
        {
            get { IDiffElement link = null; if (mProperties != null) { mProperties.TryGetValue("Link", out link); }
                return link as ILinkDiff; }
            set { mProperties["Link"] = value; }
        }

        /// <summary>
        /// Stored under its own key "LengthKey", independent of the Link entry, so either one can
        /// be set without the other.
        /// </summary>
        public LengthKeyDiff LengthKey
        {
            get { IDiffElement lengthKey = null; if (mProperties != null) { mProperties.TryGetValue("LengthKey", out lengthKey); }
                return lengthKey as LengthKeyDiff; }
            set { mProperties["LengthKey"] = value; }
        }

        public new VLengthKeyLink Left
        {
            get { return mLeft as VLengthKeyLink; }
            set { mLeft = value; }
        }

        public new VLengthKeyLink Right
        {
            get { return mRight as VLengthKeyLink; }
            set { mRight = value; }
        }

        public LengthKeyLinkDiff(VLengthKeyLink left, VLengthKeyLink right, DiffResult result)
            : base(left, right, result) {
        }

        public LengthKeyLinkDiff(VLengthKeyLink left, VLengthKeyLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private LengthKeyLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLengthKeyLink(this);
        }

        /// <summary>
        /// Follows the same rule as the other nodes: the right element is visited only for Added,
        /// and the left element otherwise.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLengthKeyLink(Right);
           }
           else
           {
               visitor.VisitLengthKeyLink(Left);
           }
        }
    }

    /// <summary>
    /// Diff of a limit, holding diffs for its base member string and its interval type.
    /// </summary>
    public class LimitDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> BaseMember
        {
            get { IDiffElement baseMember = null; if (mProperties != null) { mProperties.TryGetValue("BaseMember", out baseMember); }
                return baseMember as PrimitiveTypeDiff<string>; }
            set { mProperties["BaseMember"] = value; }
        }

        /// <summary>
        /// Uses the nested VLimit.VIntervalType enum as the compared value type. An entry of
        /// another PrimitiveTypeDiff type reads back as null.
        /// </summary>
        public PrimitiveTypeDiff<VLimit.VIntervalType> IntervalType
        {
            get { IDiffElement intervalType = null; if (mProperties != null) { mProperties.TryGetValue("IntervalType", out intervalType); }
                return intervalType as PrimitiveTypeDiff<VLimit.VIntervalType>; }
            set { mProperties["IntervalType"] = value; }
        }

        public new VLimit Left
        {
            get { return mLeft as VLimit; }
            set { mLeft = value; }
        }

        public new VLimit Right
        {
            get { return mRight as VLimit; }
            set { mRight = value; }
        }

        public LimitDiff(VLimit left, VLimit right, DiffResult result)
            : base(left, right, result) {
        }

        public LimitDiff(VLimit left, VLimit right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private LimitDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLimit(this);
        }

        /// <summary>
        /// With Result Added the visitor gets Right, and otherwise it gets Left, even when Left is
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLimit(Right);
           }
           else
           {
               visitor.VisitLimit(Left);
           }
        }
    }

    /// <summary>
    /// Reference diff derived from the generic link diff, adding diffs for a value string, a
    /// description and the referenced comparam.
    /// </summary>
    public class LinkComparamRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// Inside the getter, the local named value is distinct from the setter's implicit value
        /// parameter, because the two accessors have separate scopes.
        /// </summary>
        public PrimitiveTypeDiff<string> Value
        {
            get { IDiffElement value = null; if (mProperties != null) { mProperties.TryGetValue("Value", out value); }
                return value as PrimitiveTypeDiff<string>; }
            set { mProperties["Value"] = value; }
        }

        public DescriptionDiff Desc
        {
            get { IDiffElement desc = null; if (mProperties != null) { mProperties.TryGetValue("Desc", out desc); }
                return desc as DescriptionDiff; }
            set { mProperties["Desc"] = value; }
        }

        /// <summary>
        /// Stored under "Comparam". The getter returns null unless the entry is a ComparamDiff.
        /// </summary>
        public ComparamDiff Comparam
        {
            get { IDiffElement comparam = null; if (mProperties != null) { mProperties.TryGetValue("Comparam", out comparam); }
                return comparam as ComparamDiff; }
            set { mProperties["Comparam"] = value; }
        }

        public new VLinkComparamRef Left
        {
            get { return mLeft as VLinkComparamRef; }
            set { mLeft = value; }
        }

        public new VLinkComparamRef Right
        {
            get { return mRight as VLinkComparamRef; }
            set { mRight = value; }
        }

        public LinkComparamRefDiff(VLinkComparamRef left, VLinkComparamRef right, DiffResult result)
            : base(left, right, result) {
        }

        public LinkComparamRefDiff(VLinkComparamRef left, VLinkComparamRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private LinkComparamRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLinkComparamRef(this);
        }

        /// <summary>
        /// Result Added visits the right reference, and every other result visits the left
        /// reference.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLinkComparamRef(Right);
           }
           else
           {
               visitor.VisitLinkComparamRef(Left);
           }
        }
    }

    /// <summary>
    /// Diff of a logical-link reference, holding the link diff and the diff of the target logical
    /// link under separate keys.
    /// </summary>
    public class LogicalLinkLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get { IDiffElement link = null; if (mProperties != null) { mProperties.TryGetValue("Link", out link); }
                return link as ILinkDiff; }
            set { mProperties["Link"] = value; }
        }

        /// <summary>
        /// Returns null when no "LogicalLink" entry exists or the entry is not a LogicalLinkDiff.
        /// </summary>
        public LogicalLinkDiff LogicalLink
        {
            get { IDiffElement logicalLink = null; if (mProperties != null) { mProperties.TryGetValue("LogicalLink", out logicalLink); }
                return logicalLink as LogicalLinkDiff; }
            set { mProperties["LogicalLink"] = value; }
        }

        public new VLogicalLinkLink Left
        {
            get { return mLeft as VLogicalLinkLink; }
            set { mLeft = value; }
        }

        public new VLogicalLinkLink Right
        {
            get { return mRight as VLogicalLinkLink; }
            set { mRight = value; }
        }

        public LogicalLinkLinkDiff(VLogicalLinkLink left, VLogicalLinkLink right, DiffResult result)
            : base(left, right, result) {
        }

        public LogicalLinkLinkDiff(VLogicalLinkLink left, VLogicalLinkLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private LogicalLinkLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLogicalLinkLink(this);
        }

        /// <summary>
        /// Only an Added result sends Right to VisitLogicalLinkLink, and otherwise Left is sent.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitLogicalLinkLink(Right);
           }
           else
           {
               visitor.VisitLogicalLinkLink(Left);
           }
        }
    }

    /// <summary>
    /// Diff of a matching component, covering its expected-value string, an out-parameter
    /// short-name reference and a choice between two reference kinds.
    /// </summary>
    public class MatchingComponentDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> ExpectedValue
        {
            get { IDiffElement expectedValue = null; if (mProperties != null) { mProperties.TryGetValue("ExpectedValue", out expectedValue); }
                return expectedValue as PrimitiveTypeDiff<string>; }
            set { mProperties["ExpectedValue"] = value; }
        }

        /// <summary>
        /// The property is named OutParamIfSnref but holds an OutParamIfLinkDiff, stored under the
        /// key "OutParamIfSnref".
        /// </summary>
        public OutParamIfLinkDiff OutParamIfSnref
        {
            get { IDiffElement outParamIfSnref = null; if (mProperties != null) { mProperties.TryGetValue("OutParamIfSnref", out outParamIfSnref); }
                return outParamIfSnref as OutParamIfLinkDiff; }
            set { mProperties["OutParamIfSnref"] = value; }
        }

        /// <summary>
        /// Typed as an interface, so the stored diff can be either alternative of the choice. An
        /// entry that does not implement the interface reads back as null.
        /// </summary>
        public IMultipleEcuJobRefDiagCommRefChoiceDiff MultipleEcuJobRefDiagCommRefChoice
        {
            get { IDiffElement multipleEcuJobRefDiagCommRefChoice = null; if (mProperties != null) { mProperties.TryGetValue("MultipleEcuJobRefDiagCommRefChoice", out multipleEcuJobRefDiagCommRefChoice); }
                return multipleEcuJobRefDiagCommRefChoice as IMultipleEcuJobRefDiagCommRefChoiceDiff; }
            set { mProperties["MultipleEcuJobRefDiagCommRefChoice"] = value; }
        }

        public new VMatchingComponent Left
        {
            get { return mLeft as VMatchingComponent; }
            set { mLeft = value; }
        }

        public new VMatchingComponent Right
        {
            get { return mRight as VMatchingComponent; }
            set { mRight = value; }
        }

        public MatchingComponentDiff(VMatchingComponent left, VMatchingComponent right, DiffResult result)
            : base(left, right, result) {
        }

        public MatchingComponentDiff(VMatchingComponent left, VMatchingComponent right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MatchingComponentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMatchingComponent(this);
        }

        /// <summary>
        /// Dispatches to VisitMatchingComponent with one side chosen by Result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
           // Added means the right element is visited, and any other result means the left element
           // is visited.
           if (this.Result==DiffResult.Added) 
           {
               visitor.VisitMatchingComponent(Right);
           }
           else
           {
               visitor.VisitMatchingComponent(Left);
           }
        }
    }
}
