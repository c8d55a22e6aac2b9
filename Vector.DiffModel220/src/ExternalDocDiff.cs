/*
 * Captures how an ExternalDoc element differs between two models. Its BaseMember and Href string
 * diffs sit in the inherited mProperties map under keys named after the properties. Left and Right
 * narrow the inherited element fields to VExternalDoc. Visitors of the diff model get this object,
 * while element visitors get the right element for additions and the left one otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'ExternalDocDiff'.
   /// </summary>
   public class ExternalDocDiff : OdxElementDiff, IDiffElement 
   {

      public PrimitiveTypeDiff<string>  BaseMember
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("BaseMember", out lResult);
            // Null when the map is null, the "BaseMember" key is absent, or the stored diff is not
            // a PrimitiveTypeDiff<string>.
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            mProperties["BaseMember"] = value;
         }
      }
      
      public PrimitiveTypeDiff<string>  Href
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Href", out lResult);
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            // Overwrites any earlier "Href" entry, so the last assignment wins.
            mProperties["Href"] = value;
         }
      }
      
      #region Left/Right
      public VExternalDoc Left
      {
         // The as-cast yields null when mLeft is unset or holds an element of another type, so
         // callers should check before dereferencing.
         get { return mLeft as VExternalDoc; }
         set { mLeft = value; }
      }

      public VExternalDoc Right
      {
         get { return mRight as VExternalDoc; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      public ExternalDocDiff(VExternalDoc left, VExternalDoc right, DiffResult result)
         : base(left, right, result)
      {
      }

      public ExternalDocDiff(VExternalDoc left, VExternalDoc right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private ExternalDocDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
      
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitExternalDoc(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // An added element has no left side, hence Right; all other results visit Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitExternalDoc(Right);
         }
         else // works for both Changed and Deleted
         {
            visitor.VisitExternalDoc(Left);
         }
      }
    }
}
