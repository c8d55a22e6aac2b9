/*
 * Records how an ExpectedIdent element differs between a left and a right model. The child diffs
 * for the ident value collection, Id and Oid live in the inherited mProperties map under string
 * keys, and Left and Right expose the compared elements. Accept passes either this diff or one
 * compared element to a visitor. It also implements IIdentIfDiff with fixed answers, so code
 * holding only the interface can tell an expected ident from an own ident and get the concrete
 * diff without a cast.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// DiffModel class 'ExpectedIdentDiff'.
    /// </summary>
    public class ExpectedIdentDiff : QualifiedDiff , IIdentIfDiff, IDiffElement 
    {

      public IdentValueCollectionDiff IdentValueCollection
      {
         get
         {
            // Yields null when the map is null, lacks the key, or holds a value of another diff
            // type.
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("IdentValueCollection", out lResult);
            return lResult as IdentValueCollectionDiff;
         }
         set
         {
            mProperties["IdentValueCollection"] = value;
         }
      }
      
      /// <summary>
      /// Id and Oid use separate keys, so each string diff is stored and read independently of the
      /// other.
      /// </summary>
      public PrimitiveTypeDiff<string>  Id
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Id", out lResult);
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            mProperties["Id"] = value;
         }
      }
      
      public PrimitiveTypeDiff<string>  Oid
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Oid", out lResult);
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            mProperties["Oid"] = value;
         }
      }
      
      #region Left/Right
      public VExpectedIdent Left
      {
         get { return mLeft as VExpectedIdent; }
         set { mLeft = value; }
      }

      public VExpectedIdent Right
      {
         get { return mRight as VExpectedIdent; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      /// <summary>
      /// The result goes to the base class unchanged, and Accept(VOdxElementVisitor) reads it back
      /// through Result.
      /// </summary>
      public ExpectedIdentDiff(VExpectedIdent left, VExpectedIdent right, DiffResult result)
         : base(left, right, result)
      {
      }

      public ExpectedIdentDiff(VExpectedIdent left, VExpectedIdent right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private ExpectedIdentDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitExpectedIdent(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added picks Right because only the new side exists; Deleted, Changed and Unknown all
         // pick Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitExpectedIdent(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitExpectedIdent(Left);
         }
      }
      
      #region IIdentIfDiff Member

      /// <summary>
      /// These four members answer with constants: this type reports itself as an expected ident,
      /// returns itself from GetAsExpectedIdent and null from GetAsOwnIdent. Callers should test
      /// IsExpectedIdent or IsOwnIdent before using the matching getter.
      /// </summary>
      public bool IsExpectedIdent()
      {
          return true;
      }

      public ExpectedIdentDiff GetAsExpectedIdent()
      {
          return this;
      }

      public bool IsOwnIdent()
      {
          return false;
      }

      public OwnIdentDiff GetAsOwnIdent()
      {
          return null;
      }
      #endregion
    }
}
