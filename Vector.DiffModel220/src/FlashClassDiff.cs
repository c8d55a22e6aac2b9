/*
 * Represents the comparison of a FlashClass element across a left and a right model. Only the Id
 * and Oid string diffs are kept, as entries of the inherited mProperties map. Left and Right
 * narrow the stored elements to VFlashClass, and the Accept overloads pass either the diff or one
 * compared element to the visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'FlashClassDiff'.
   /// </summary>
   public class FlashClassDiff : QualifiedDiff, IDiffElement 
   {

      public PrimitiveTypeDiff<string>  Id
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Id", out lResult);
            // An absent map, an absent "Id" key or a differently typed entry all make this return
            // null.
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            // Uses the same key string as the getter; changing one without the other would lose
            // the value.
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
      public VFlashClass Left
      {
         // Returns null when mLeft holds nothing or something other than a VFlashClass.
         get { return mLeft as VFlashClass; }
         set { mLeft = value; }
      }

      public VFlashClass Right
      {
         get { return mRight as VFlashClass; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      public FlashClassDiff(VFlashClass left, VFlashClass right, DiffResult result)
         : base(left, right, result)
      {
      }

      /// <summary>
      /// Defaults the outcome to DiffResult.Unknown, which the element-visitor Accept handles
      /// through the Left branch.
      /// </summary>
      public FlashClassDiff(VFlashClass left, VFlashClass right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private FlashClassDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitFlashClass(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added means only the right element exists; Changed, Deleted and Unknown use Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitFlashClass(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitFlashClass(Left);
         }
      }
    }
}
