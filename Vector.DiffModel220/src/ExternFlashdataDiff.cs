/*
 * Adds a Datafile child diff to the flash data diff it extends, storing it in the same inherited
 * mProperties map as the inherited size, address, format and id entries. Its Left and Right hide
 * the base ones and cast to VExternFlashdata, and both Accept overloads call the ExternFlashdata
 * visit methods.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'ExternFlashdataDiff'.
   /// </summary>
   public class ExternFlashdataDiff : FlashdataDiff, IDiffElement 
   {

      public DatafileDiff Datafile
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Datafile", out lResult);
            // Null if there is no "Datafile" entry or the entry is not a DatafileDiff.
            return lResult as DatafileDiff;
         }
         set
         {
            mProperties["Datafile"] = value;
         }
      }
      
      #region Left/Right
      public VExternFlashdata Left
      {
         // Reads the same mLeft field as the base Left, so an element that is a VFlashdata but not
         // a VExternFlashdata reads as null here yet non-null through a FlashdataDiff reference.
         get { return mLeft as VExternFlashdata; }
         set { mLeft = value; }
      }

      public VExternFlashdata Right
      {
         get { return mRight as VExternFlashdata; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      public ExternFlashdataDiff(VExternFlashdata left, VExternFlashdata right, DiffResult result)
         : base(left, right, result)
      {
      }

      public ExternFlashdataDiff(VExternFlashdata left, VExternFlashdata right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private ExternFlashdataDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitExternFlashdata(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // Only the right side exists for an addition; every other result visits Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitExternFlashdata(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitExternFlashdata(Left);
         }
      }
    }
}
