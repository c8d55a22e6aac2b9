/*
 * Represents a global negative response as a VResponse subclass, built from a source element and
 * tag, or copied under a new parent, and routed to both visitor kinds through
 * VisitGlobalNegResponse.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public class VGlobalNegResponse: VResponse
   {
      public VGlobalNegResponse(VOdxElement iOdxElement
                              , VOdxTagEnum iOdxTagEnum)
         : base(iOdxElement)
      {
         SetOdxTag(iOdxTagEnum);
         // The root element is taken from the passed element, so the new response shares its
         // tree's root.
         SetRootElement(iOdxElement.GetRootElement());
      }

      public VGlobalNegResponse(VGlobalNegResponse iRhs
                              , VOdxElement iParent)
         : base(iRhs, iParent)
      {
      }

      // clone
      public VGlobalNegResponse Clone(VOdxElement iParent)
      {
         return new VGlobalNegResponse(this, iParent);
      }

      /// <summary>
      /// Callers holding only a VResponse still get a copy of this subclass.
      /// </summary>
      public override VResponse CloneResponse(VOdxElement iParent)
      {
         return Clone(iParent);
      }

      public override void Accept(VResponseVisitor visitor)
      {
         visitor.VisitGlobalNegResponse(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         visitor.VisitGlobalNegResponse(this);
      }

      /// <summary>
      /// Recognizes no tags beyond those the base accepts.
      /// </summary>
      public override bool HandleTag(VOdxTagEnum iTagEnum
                                   , VOdxElement iElement)
      {
         if (base.HandleTag(iTagEnum, iElement) == true)
         {
            return true;
         }
         return false;
      }
   }
}
