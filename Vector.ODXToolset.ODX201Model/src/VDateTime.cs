/*
 * Date-time ODX element that takes its tag from the caller, shares its parent's root element, can
 * be copied under a new parent, and handles no child tags.
 */
namespace Vector.ODXToolset.ODX201Model
{
   using System;

   [Serializable]
   public class VDateTime: VOdxElement
   {
      public VDateTime(
         VOdxElement iOdxElement,
         VOdxTagEnum iOdxTagEnum)
         :base(iOdxElement)
      {
         SetOdxTag(iOdxTagEnum);
         // Reuses the parent's root, so the new element belongs to the same document tree.
         SetRootElement(iOdxElement.GetRootElement());
      }

      public VDateTime(
         VDateTime iRhs,
         VOdxElement iParent)
         :base(iRhs, iParent)
      {
      }

      public VDateTime Clone(VOdxElement iParent)
      {
         return new VDateTime(this, iParent);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
      }

      public override bool HandleTag(
         VOdxTagEnum iTagEnum,
         VOdxElement iElement)
      {
         // Returning false reports every child tag as unhandled.
         return false;
      }
   }
}
