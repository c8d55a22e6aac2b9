/*
 * Defines diff nodes that pair a left and a right model element and hold per-property sub-diffs in
 * the shared mProperties dictionary, keyed by the property's name as a string. Each typed property
 * getter looks up its key and casts with `as`, so a missing dictionary, a missing key or an entry
 * of another type all read back as null. Each setter writes straight into the dictionary under the
 * same key. Accept(OdxDiffModelVisitor) hands the diff node itself to the matching Visit overload.
 * Accept(VOdxElementVisitor) instead hands over one underlying element: Right when the result is
 * Added, otherwise Left. The link diff that implements a choice interface answers its Is/GetAs
 * pairs from its Link entry.
 */
namespace Vector.DiffModel220
{
   using System;
   ///<summary>
   ///ChecksumDiff
   ///</summary>
   public class ChecksumDiff : QualifiedDiff
      , IDiffElement
   {
      ///<summary>Property Fillbyte.</summary>
      public ByteStreamDiff Fillbyte
      {
         // TryGetValue leaves `o` at null when the key is absent, and the `as` cast turns an entry
         // of any other diff type into null too, so a null result cannot tell "not recorded" from
         // "recorded with another type".
         get
         {
            // Starting at null keeps the result null when mProperties itself is null and the
            // lookup is skipped.
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Fillbyte", out o);
            }
            return o as ByteStreamDiff;
         }
         // The dictionary indexer adds the key or overwrites an existing entry, so assigning twice
         // keeps only the last value, and assigning null stores a null entry that the getter reads
         // back as null.
         set
         {
            mProperties["Fillbyte"] = value;
         }
      }
      ///<summary>Property SourceStartAddress.</summary>
      public ByteStreamDiff SourceStartAddress
      {
         // The key literal is the only link between this getter and its setter; changing one of
         // the two "SourceStartAddress" strings alone would make the getter return null for values
         // that were set.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("SourceStartAddress", out o);
            }
            return o as ByteStreamDiff;
         }
         set
         {
            mProperties["SourceStartAddress"] = value;
         }
      }
      ///<summary>Property CompressedSize.</summary>
      public PrimitiveTypeDiff<UInt32> CompressedSize
      {
         // The cast needs the exact generic type: an entry such as PrimitiveTypeDiff<Int32> stored
         // under "CompressedSize" reads back as null, because PrimitiveTypeDiff<UInt32> is a
         // different closed type.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("CompressedSize", out o);
            }
            return o as PrimitiveTypeDiff<UInt32>;
         }
         set
         {
            mProperties["CompressedSize"] = value;
         }
      }
      ///<summary>Property ChecksumAlg.</summary>
      public PrimitiveTypeDiff<String> ChecksumAlg
      {
         // The algorithm is compared as plain text, so a change is recorded as a string diff, not
         // as a structured value.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("ChecksumAlg", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["ChecksumAlg"] = value;
         }
      }
      ///<summary>Property SourceEndAddress.</summary>
      public ByteStreamDiff SourceEndAddress
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("SourceEndAddress", out o);
            }
            return o as ByteStreamDiff;
         }
         set
         {
            mProperties["SourceEndAddress"] = value;
         }
      }
      ///<summary>Property UncompressedSize.</summary>
      public PrimitiveTypeDiff<UInt32> UncompressedSize
      {
         // Paired with CompressedSize under its own key; both carry UInt32 diffs, so the two sizes
         // are stored and compared independently of each other.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("UncompressedSize", out o);
            }
            return o as PrimitiveTypeDiff<UInt32>;
         }
         set
         {
            mProperties["UncompressedSize"] = value;
         }
      }
      ///<summary>Property ChecksumResult.</summary>
      public ChecksumResultDiff ChecksumResult
      {
         // Returns a nested diff node with its own property dictionary, so the diff tree branches
         // here rather than holding a single value.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("ChecksumResult", out o);
            }
            return o as ChecksumResultDiff;
         }
         set
         {
            mProperties["ChecksumResult"] = value;
         }
      }
      ///<summary>Property Id.</summary>
      public PrimitiveTypeDiff<String> Id
      {
         // Id and Oid share the type PrimitiveTypeDiff<String> but live under separate keys, so
         // setting one never changes the other.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Id", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Id"] = value;
         }
      }
      ///<summary>Property Oid.</summary>
      public PrimitiveTypeDiff<String> Oid
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Oid", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Oid"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VChecksum Left
      {
         // mLeft holds the left element untyped; the cast yields null if it holds no VChecksum,
         // for example when the diff was built with a null left side.
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VChecksum;
         }
         // This setter accepts only VChecksum values, so through this property mLeft is set to a
         // VChecksum or to null.
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VChecksum Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VChecksum;
         }
         set
         {
            mRight = value;
         }
      }
      /// <summary>
      /// Passes both sides and the result to the base constructor, which keeps them for Left, Right
      /// and Result.
      /// </summary>
      public ChecksumDiff(Vector.ODXToolset.ODX220Model.VChecksum left, Vector.ODXToolset.ODX220Model.VChecksum right, DiffResult result) 
		: base(left, right, result) 
      {}

      /// <summary>
      /// Used when the comparison outcome is not known at construction; the result starts as
      /// DiffResult.Unknown.
      /// </summary>
      public ChecksumDiff(Vector.ODXToolset.ODX220Model.VChecksum left, Vector.ODXToolset.ODX220Model.VChecksum right)
		: this(left, right, DiffResult.Unknown) 
      {}
      /// <summary>
      /// Private, so callers outside this class cannot create a node with both sides null through
      /// it.
      /// </summary>
      private ChecksumDiff() : this(null, null, DiffResult.Unknown)
      {}

      /// <summary>
      /// Double dispatch: the overload of VisitChecksum that takes a ChecksumDiff is chosen at
      /// compile time, so the visitor receives the diff node itself.
      /// </summary>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitChecksum(this);
      }
      /// <summary>
      /// Only Added selects Right; every other result, including Unknown, goes to the else branch.
      /// Example: a node made with the two-argument constructor has Result Unknown, so the visitor
      /// is given Left.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitChecksum(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitChecksum(Left);
         }
      }
   }
   /// <summary>
   /// Diff node for a checksum result; unlike ChecksumDiff it derives from OdxElementDiff and
   /// declares no Id or Oid properties of its own.
   /// </summary>
   public class ChecksumResultDiff : OdxElementDiff
      , IDiffElement 
   {
      ///<summary>Property BaseMember.</summary>
      public PrimitiveTypeDiff<String> BaseMember
      {
         // Same lookup-and-cast pattern as the other properties; a null result means no string
         // diff is stored under "BaseMember".
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("BaseMember", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["BaseMember"] = value;
         }
      }
      ///<summary>Property Type.</summary>
      public PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VSessionSubElemType> Type
      {
         // The generic argument is the enum VSessionSubElemType, so only a PrimitiveTypeDiff built
         // for that enum survives the cast.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Type", out o);
            }
            return o as PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VSessionSubElemType>;
         }
         set
         {
            mProperties["Type"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VChecksumResult Left
      {
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VChecksumResult;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VChecksumResult Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VChecksumResult;
         }
         set
         {
            mRight = value;
         }
      }
      public ChecksumResultDiff(Vector.ODXToolset.ODX220Model.VChecksumResult left, Vector.ODXToolset.ODX220Model.VChecksumResult right, DiffResult result) 
		: base(left, right, result) 
      {}

      public ChecksumResultDiff(Vector.ODXToolset.ODX220Model.VChecksumResult left, Vector.ODXToolset.ODX220Model.VChecksumResult right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private ChecksumResultDiff() : this(null, null, DiffResult.Unknown)
      {}

      /// <summary>
      /// Routes the diff node to VisitChecksumResult, the overload that takes a ChecksumResultDiff.
      /// </summary>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitChecksumResult(this);
      }
      /// <summary>
      /// As in ChecksumDiff, the right element is visited only for Added, so for a Changed node the
      /// visitor sees just the left version.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitChecksumResult(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitChecksumResult(Left);
         }
      }
   }
   /// <summary>
   /// Abstract base for parameter diffs; it implements IInParamIfDiff and declares no Accept
   /// override of its own.
   /// </summary>
   public abstract class ParamDiff : QualifiedDiff
      , IInParamIfDiff
      , IDiffElement 
   {
      ///<summary>Property SdgCollection.</summary>
      public SdgCollectionDiff SdgCollection
      {
         // The SDG collection is kept as a single collection diff entry, so differences among its
         // members are reached through that nested node.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("SdgCollection", out o);
            }
            return o as SdgCollectionDiff;
         }
         set
         {
            mProperties["SdgCollection"] = value;
         }
      }
      ///<summary>Property Oid.</summary>
      public PrimitiveTypeDiff<String> Oid
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Oid", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Oid"] = value;
         }
      }
      ///<summary>Property Semantic.</summary>
      public PrimitiveTypeDiff<String> Semantic
      {
         // Semantic is compared as text like Oid, under its own key.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Semantic", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Semantic"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VParam Left
      {
         // Cast of mLeft to the broad VParam type; subclasses declare their own Left with a
         // narrower type over the same field.
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VParam;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VParam Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VParam;
         }
         set
         {
            mRight = value;
         }
      }
      /// <summary>
      /// Being on an abstract class, this constructor runs only when a derived constructor chains
      /// to it.
      /// </summary>
      public ParamDiff(Vector.ODXToolset.ODX220Model.VParam left, Vector.ODXToolset.ODX220Model.VParam right, DiffResult result) 
		: base(left, right, result) 
      {}

      public ParamDiff(Vector.ODXToolset.ODX220Model.VParam left, Vector.ODXToolset.ODX220Model.VParam right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private ParamDiff() : this(null, null, DiffResult.Unknown)
      {}
      /// <summary>
      /// Answers the IInParamIfDiff choice for this branch: a ParamDiff never reports itself as an
      /// input parameter.
      /// </summary>
      public bool IsInputParam()
      {
			return false;
      }
      /// <summary>
      /// Returns null to match IsInputParam returning false, so callers that test for null and
      /// callers that test IsInputParam get the same answer.
      /// </summary>
      public InputParamDiff GetAsInputParam()
      {
         return null;
      }
      /// <summary>
      /// This branch of IInParamIfDiff is always taken for a ParamDiff, whatever the concrete
      /// subclass.
      /// </summary>
      public bool IsParam()
      {
         return true;
      }
      /// <summary>
      /// Returns the same instance, letting code that holds only the interface reach ParamDiff
      /// members without casting.
      /// </summary>
      public ParamDiff GetAsParam()
      {
         return this;
      }
   }
   /// <summary>
   /// Abstract parameter diff that adds byte and bit position entries to the properties inherited
   /// from ParamDiff.
   /// </summary>
   public abstract class PositionableParamDiff : ParamDiff
      , IDiffElement 
   {
      ///<summary>Property BytePosition.</summary>
      public PrimitiveTypeDiff<UInt32> BytePosition
      {
         // Byte and bit position sit under separate keys as UInt32 diffs, so a move of the bit
         // inside the same byte shows only in BitPosition.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("BytePosition", out o);
            }
            return o as PrimitiveTypeDiff<UInt32>;
         }
         set
         {
            mProperties["BytePosition"] = value;
         }
      }
      ///<summary>Property BitPosition.</summary>
      public PrimitiveTypeDiff<UInt32> BitPosition
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("BitPosition", out o);
            }
            return o as PrimitiveTypeDiff<UInt32>;
         }
         set
         {
            mProperties["BitPosition"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VPositionableParam Left
      {
         // This Left hides ParamDiff.Left; which one runs depends on the static type of the
         // reference, but both read the same mLeft, so they differ only in the cast, and a VParam
         // that is not a VPositionableParam reads as null here.
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VPositionableParam;
         }
         set
         {
            // Writing through this setter also changes what ParamDiff.Left returns, because both
            // properties store into mLeft.
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VPositionableParam Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VPositionableParam;
         }
         set
         {
            mRight = value;
         }
      }
      /// <summary>
      /// Chains to the ParamDiff constructor; the narrower parameter types are the only added
      /// constraint.
      /// </summary>
      public PositionableParamDiff(Vector.ODXToolset.ODX220Model.VPositionableParam left, Vector.ODXToolset.ODX220Model.VPositionableParam right, DiffResult result) 
		: base(left, right, result) 
      {}

      public PositionableParamDiff(Vector.ODXToolset.ODX220Model.VPositionableParam left, Vector.ODXToolset.ODX220Model.VPositionableParam right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private PositionableParamDiff() : this(null, null, DiffResult.Unknown)
      {}
   }
   /// <summary>
   /// Concrete diff for a coded constant parameter, the first class in the ParamDiff chain here
   /// that overrides both Accept methods.
   /// </summary>
   public class CodedConstDiff : PositionableParamDiff
      , IDiffElement 
   {
      ///<summary>Property CodedValue.</summary>
      public PrimitiveTypeDiff<String> CodedValue
      {
         // The coded value is stored and compared as text, so for example "0x10" and "16" count as
         // different values.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("CodedValue", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["CodedValue"] = value;
         }
      }
      ///<summary>Property DiagCodedType.</summary>
      public DiagCodedTypeDiff DiagCodedType
      {
         // Holds a nested diff node for the coded type, so its own properties are compared one
         // level further down.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("DiagCodedType", out o);
            }
            return o as DiagCodedTypeDiff;
         }
         set
         {
            mProperties["DiagCodedType"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCodedConst Left
      {
         get
         {
            // Narrowest cast in the chain; an element that is only a VPositionableParam reads as
            // null here but not through the base class properties.
            return mLeft as Vector.ODXToolset.ODX220Model.VCodedConst;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCodedConst Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VCodedConst;
         }
         set
         {
            mRight = value;
         }
      }
      public CodedConstDiff(Vector.ODXToolset.ODX220Model.VCodedConst left, Vector.ODXToolset.ODX220Model.VCodedConst right, DiffResult result) 
		: base(left, right, result) 
      {}

      public CodedConstDiff(Vector.ODXToolset.ODX220Model.VCodedConst left, Vector.ODXToolset.ODX220Model.VCodedConst right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private CodedConstDiff() : this(null, null, DiffResult.Unknown)
      {}

      /// <summary>
      /// Visitors receive the CodedConstDiff node through VisitCodedConst, not through any
      /// parameter-level visit method.
      /// </summary>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitCodedConst(this);
      }
      /// <summary>
      /// Added selects Right; Removed, Changed, Unchanged and Unknown select Left.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitCodedConst(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitCodedConst(Left);
         }
      }
   }
   /// <summary>
   /// Diff node for a link to a coded constant; it implements a choice interface covering four link
   /// kinds, each with snref and snpathref variants, and answers true only for the coded-constant
   /// pair.
   /// </summary>
   public class CodedConstLinkDiff : OdxElementDiff
      , ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff
      , IDiffElement 
   {
      ///<summary>Property Link.</summary>
      public ILinkDiff Link
      {
         // The Link entry decides which reference form this link uses; the Is methods below query
         // it.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Link", out o);
            }
            return o as ILinkDiff;
         }
         set
         {
            mProperties["Link"] = value;
         }
      }
      ///<summary>Property CodedConst.</summary>
      public CodedConstDiff CodedConst
      {
         // The linked coded constant is kept as its own nested diff, apart from the link entry.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("CodedConst", out o);
            }
            return o as CodedConstDiff;
         }
         set
         {
            mProperties["CodedConst"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCodedConstLink Left
      {
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VCodedConstLink;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCodedConstLink Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VCodedConstLink;
         }
         set
         {
            mRight = value;
         }
      }
      public CodedConstLinkDiff(Vector.ODXToolset.ODX220Model.VCodedConstLink left, Vector.ODXToolset.ODX220Model.VCodedConstLink right, DiffResult result) 
		: base(left, right, result) 
      {}

      public CodedConstLinkDiff(Vector.ODXToolset.ODX220Model.VCodedConstLink left, Vector.ODXToolset.ODX220Model.VCodedConstLink right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private CodedConstLinkDiff() : this(null, null, DiffResult.Unknown)
      {}

      /// <summary>
      /// Sends the link diff to VisitCodedConstLink, the overload taking this node type.
      /// </summary>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitCodedConstLink(this);
      }
      /// <summary>
      /// Same side selection as the other Accept overrides: Right for Added, Left for every other
      /// result.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitCodedConstLink(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitCodedConstLink(Left);
         }
      }
      /// <summary>
      /// The null check short-circuits, so a node with no Link entry reports false rather than
      /// throwing.
      /// </summary>
      public bool IsCodedConstSnref()
      {
         return (Link != null) && Link.IsSnref();
      }
      /// <summary>
      /// Returns the node itself, not Link or CodedConst, so callers reach both through its
      /// properties.
      /// </summary>
      public CodedConstLinkDiff GetAsCodedConstSnref()
      {
         if (!IsCodedConstSnref()) return null;
         return this;
      }
      /// <summary>
      /// Checks the other reference form of the same link; Link's IsSnref and IsSnpathref decide
      /// which of the two pairs reports true.
      /// </summary>
      public bool IsCodedConstSnpathref()
      {
         return (Link != null) && Link.IsSnpathref();
      }
      /// <summary>
      /// Returns null whenever IsCodedConstSnpathref is false, including when no Link is stored.
      /// </summary>
      public CodedConstLinkDiff GetAsCodedConstSnpathref()
      {
         if (!IsCodedConstSnpathref()) return null;
         return this;
      }
      /// <summary>
      /// Every non-coded-constant kind of the choice reports false whatever the Link holds, because
      /// this node can only represent a coded-constant link.
      /// </summary>
      public bool IsValueSnref()
      {
			return false;
      }
      /// <summary>
      /// Null matches IsValueSnref returning false; the remaining Get methods follow the same
      /// pairing.
      /// </summary>
      public ValueLinkDiff GetAsValueSnref()
      {
         return null;
      }
      public bool IsValueSnpathref()
      {
			return false;
      }
      public ValueLinkDiff GetAsValueSnpathref()
      {
         return null;
      }
      public bool IsPhysConstSnref()
      {
			return false;
      }
      public PhysConstLinkDiff GetAsPhysConstSnref()
      {
         return null;
      }
      public bool IsPhysConstSnpathref()
      {
			return false;
      }
      public PhysConstLinkDiff GetAsPhysConstSnpathref()
      {
         return null;
      }
      public bool IsTableKeySnref()
      {
			return false;
      }
      public TableKeyLinkDiff GetAsTableKeySnref()
      {
         return null;
      }
      public bool IsTableKeySnpathref()
      {
			return false;
      }
      public TableKeyLinkDiff GetAsTableKeySnpathref()
      {
         return null;
      }
   }
   /// <summary>
   /// Diff node for a communication relation, holding a description, a relation type, a link to a
   /// diagnostic communication, a parameter-interface link choice and a value type.
   /// </summary>
   public class CommRelationDiff : OdxElementDiff
      , IDiffElement 
   {
      ///<summary>Property Desc.</summary>
      public DescriptionDiff Desc
      {
         // The description is a nested diff node under "Desc", so description changes are broken
         // down inside it.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Desc", out o);
            }
            return o as DescriptionDiff;
         }
         set
         {
            mProperties["Desc"] = value;
         }
      }
      ///<summary>Property RelationType.</summary>
      public PrimitiveTypeDiff<String> RelationType
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("RelationType", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["RelationType"] = value;
         }
      }
      ///<summary>Property DiagCommLink.</summary>
      public DiagCommLinkDiff DiagCommLink
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("DiagCommLink", out o);
            }
            return o as DiagCommLinkDiff;
         }
         set
         {
            mProperties["DiagCommLink"] = value;
         }
      }
      ///<summary>Property InParamIfLinkOutParamIfLinkChoice.</summary>
      public IInParamIfLinkOutParamIfLinkChoiceDiff InParamIfLinkOutParamIfLinkChoice
      {
         // The cast targets an interface, so any stored diff class implementing
         // IInParamIfLinkOutParamIfLinkChoiceDiff is returned; which branch it is must be asked
         // through that interface.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("InParamIfLinkOutParamIfLinkChoice", out o);
            }
            return o as IInParamIfLinkOutParamIfLinkChoiceDiff;
         }
         set
         {
            mProperties["InParamIfLinkOutParamIfLinkChoice"] = value;
         }
      }
      ///<summary>Property ValueType.</summary>
      public PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VCommRelation.VCommRelationValueType> ValueType
      {
         // The generic argument is the enum nested in VCommRelation, so the cast needs a
         // PrimitiveTypeDiff built for exactly that enum.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("ValueType", out o);
            }
            return o as PrimitiveTypeDiff<Vector.ODXToolset.ODX220Model.VCommRelation.VCommRelationValueType>;
         }
         set
         {
            mProperties["ValueType"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCommRelation Left
      {
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VCommRelation;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCommRelation Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VCommRelation;
         }
         set
         {
            mRight = value;
         }
      }
      public CommRelationDiff(Vector.ODXToolset.ODX220Model.VCommRelation left, Vector.ODXToolset.ODX220Model.VCommRelation right, DiffResult result) 
		: base(left, right, result) 
      {}

      public CommRelationDiff(Vector.ODXToolset.ODX220Model.VCommRelation left, Vector.ODXToolset.ODX220Model.VCommRelation right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private CommRelationDiff() : this(null, null, DiffResult.Unknown)
      {}

      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitCommRelation(this);
      }
      /// <summary>
      /// Added gives Right to the visitor; all other results give Left, which for a Removed node is
      /// the only side compared.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitCommRelation(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitCommRelation(Left);
         }
      }
   }
   /// <summary>
   /// Diff node for company data, adding role, team member and company-specific entries to the Id
   /// and Oid keys.
   /// </summary>
   public class CompanyDataDiff : QualifiedDiff
      , IDiffElement 
   {
      ///<summary>Property Roles.</summary>
      public StringCollectionDiff Roles
      {
         // Roles are compared as a string collection diff, so added or removed roles appear inside
         // that nested node.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Roles", out o);
            }
            return o as StringCollectionDiff;
         }
         set
         {
            mProperties["Roles"] = value;
         }
      }
      ///<summary>Property TeamMemberCollection.</summary>
      public TeamMemberCollectionDiff TeamMemberCollection
      {
         // Team members sit in one collection diff entry; individual member differences are
         // reached through it.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("TeamMemberCollection", out o);
            }
            return o as TeamMemberCollectionDiff;
         }
         set
         {
            mProperties["TeamMemberCollection"] = value;
         }
      }
      ///<summary>Property CompanySpecificInfo.</summary>
      public CompanySpecificInfoDiff CompanySpecificInfo
      {
         // Company-specific information is a nested diff node with its own properties.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("CompanySpecificInfo", out o);
            }
            return o as CompanySpecificInfoDiff;
         }
         set
         {
            mProperties["CompanySpecificInfo"] = value;
         }
      }
      ///<summary>Property Id.</summary>
      public PrimitiveTypeDiff<String> Id
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Id", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Id"] = value;
         }
      }
      ///<summary>Property Oid.</summary>
      public PrimitiveTypeDiff<String> Oid
      {
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Oid", out o);
            }
            return o as PrimitiveTypeDiff<String>;
         }
         set
         {
            mProperties["Oid"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCompanyData Left
      {
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VCompanyData;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCompanyData Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VCompanyData;
         }
         set
         {
            mRight = value;
         }
      }
      public CompanyDataDiff(Vector.ODXToolset.ODX220Model.VCompanyData left, Vector.ODXToolset.ODX220Model.VCompanyData right, DiffResult result) 
		: base(left, right, result) 
      {}

      public CompanyDataDiff(Vector.ODXToolset.ODX220Model.VCompanyData left, Vector.ODXToolset.ODX220Model.VCompanyData right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private CompanyDataDiff() : this(null, null, DiffResult.Unknown)
      {}

      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitCompanyData(this);
      }
      /// <summary>
      /// Chooses the element side like the other Accept overrides; a node built with Unknown passes
      /// Left.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitCompanyData(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitCompanyData(Left);
         }
      }
   }
   /// <summary>
   /// Link diff for company data; unlike CodedConstLinkDiff it implements no choice interface and
   /// has no Is/GetAs methods, so its link form is read from Link directly.
   /// </summary>
   public class CompanyDataLinkDiff : OdxElementDiff
      , IDiffElement 
   {
      ///<summary>Property Link.</summary>
      public ILinkDiff Link
      {
         // Stored under the same "Link" key name as in CodedConstLinkDiff, but each node has its
         // own dictionary, so the entries do not collide.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("Link", out o);
            }
            return o as ILinkDiff;
         }
         set
         {
            mProperties["Link"] = value;
         }
      }
      ///<summary>Property CompanyData.</summary>
      public CompanyDataDiff CompanyData
      {
         // The linked company data is held as a full nested CompanyDataDiff, separate from the
         // link entry.
         get
         {
            IDiffElement o = null;
            if (null != mProperties)
            {
               mProperties.TryGetValue("CompanyData", out o);
            }
            return o as CompanyDataDiff;
         }
         set
         {
            mProperties["CompanyData"] = value;
         }
      }
      ///<summary>Left element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCompanyDataLink Left
      {
         get
         {
            return mLeft as Vector.ODXToolset.ODX220Model.VCompanyDataLink;
         }
         set
         {
            mLeft = value;
         }
      }
      ///<summary>Right element of the difference.</summary>
      public Vector.ODXToolset.ODX220Model.VCompanyDataLink Right
      {
         get
         {
            return mRight as Vector.ODXToolset.ODX220Model.VCompanyDataLink;
         }
         set
         {
            mRight = value;
         }
      }
      public CompanyDataLinkDiff(Vector.ODXToolset.ODX220Model.VCompanyDataLink left, Vector.ODXToolset.ODX220Model.VCompanyDataLink right, DiffResult result) 
		: base(left, right, result) 
      {}

      public CompanyDataLinkDiff(Vector.ODXToolset.ODX220Model.VCompanyDataLink left, Vector.ODXToolset.ODX220Model.VCompanyDataLink right)
		: this(left, right, DiffResult.Unknown) 
      {}
      private CompanyDataLinkDiff() : this(null, null, DiffResult.Unknown)
      {}

      /// <summary>
      /// The diff visitor receives this node through VisitCompanyDataLink.
      /// </summary>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitCompanyDataLink(this);
      }
      /// <summary>
      /// Right goes to the element visitor only for Added; Removed, Changed, Unchanged and Unknown
      /// pass Left.
      /// </summary>
      public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
      {
         if (Result == DiffResult.Added)
         {
            visitor.VisitCompanyDataLink(Right);
         }
         else // Removed, Unchanged, Changed
         {
            visitor.VisitCompanyDataLink(Left);
         }
      }
   }
}
