/*
 * Describes the difference between two ExternalAccessMethod elements. The Method, Id and Oid
 * string diffs are kept as entries of the inherited mProperties map, each under a key equal to its
 * property name. Left and Right give the two compared elements typed as VExternalAccessMethod. A
 * diff-model visitor receives the diff itself, while an element visitor receives the right element
 * for an addition and the left one otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'ExternalAccessMethodDiff'.
   /// </summary>
   public class ExternalAccessMethodDiff : QualifiedDiff, IDiffElement 
   {

      public PrimitiveTypeDiff<string>  Method
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Method", out lResult);
            // Reading returns null rather than throwing when the map or the entry is missing, and
            // also when the stored value is a diff of another kind.
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            // The key must match the one the getter reads; a value stored under any other key
            // would never be found by Method.
            mProperties["Method"] = value;
         }
      }
      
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
      public VExternalAccessMethod Left
      {
         get { return mLeft as VExternalAccessMethod; }
         set { mLeft = value; }
      }

      public VExternalAccessMethod Right
      {
         get { return mRight as VExternalAccessMethod; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      /// <summary>
      /// Either side may be null, as the private constructor shows by passing null for both.
      /// </summary>
      public ExternalAccessMethodDiff(VExternalAccessMethod left, VExternalAccessMethod right, DiffResult result)
         : base(left, right, result)
      {
      }

      /// <summary>
      /// Without an explicit result the diff starts as DiffResult.Unknown.
      /// </summary>
      public ExternalAccessMethodDiff(VExternalAccessMethod left, VExternalAccessMethod right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private ExternalAccessMethodDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitExternalAccessMethod(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // Unknown is not Added, so it falls through to the Left branch along with Changed and
         // Deleted.
         if (Result == DiffResult.Added)
         {
            visitor.VisitExternalAccessMethod(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitExternalAccessMethod(Left);
         }
      }
    }
}
