/*
 * Holds the comparison of one EnvDataLink element between a left and a right model. Child diffs
 * are kept in the inherited mProperties map under fixed string keys. Left and Right expose the two
 * compared elements typed as VEnvDataLink. The two Accept overloads hand a visitor either this
 * diff itself or whichever compared element exists.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'EnvDataLinkDiff'.
   /// </summary>
   public class EnvDataLinkDiff : OdxElementDiff, IDiffElement 
   {

      public ILinkDiff Link
      {
         get
         {
            // Returns null when the map is null, has no "Link" entry, or holds an entry that is
            // not an ILinkDiff, because the as-cast never throws.
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Link", out lResult);
            return lResult as ILinkDiff;
         }
         set
         {
            // Stores under the same "Link" key the getter reads, replacing any earlier entry under
            // that key.
            mProperties["Link"] = value;
         }
      }
      
      public EnvDataDiff EnvData
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("EnvData", out lResult);
            return lResult as EnvDataDiff;
         }
         set
         {
            mProperties["EnvData"] = value;
         }
      }
      
      
      #region Left/Right
      public VEnvDataLink Left
      {
         get { return mLeft as VEnvDataLink; }
         set { mLeft = value; }
      }

      public VEnvDataLink Right
      {
         get { return mRight as VEnvDataLink; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      public EnvDataLinkDiff(VEnvDataLink left, VEnvDataLink right, DiffResult result)
         : base(left, right, result)
      {
      }

      /// <summary>
      /// Leaves the outcome as DiffResult.Unknown, which Accept(VOdxElementVisitor) treats like
      /// Changed and Deleted by visiting Left.
      /// </summary>
      public EnvDataLinkDiff(VEnvDataLink left, VEnvDataLink right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private EnvDataLinkDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitEnvDataLink(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // An added element exists only on the right side, so Right is visited; every other
         // result, Unknown included, visits Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitEnvDataLink(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitEnvDataLink(Left);
         }
      }
    }
}
