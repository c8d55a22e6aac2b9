/*
 * Represents a response element that keeps no state of its own beyond its base VResponse. The
 * first constructor sets the element's tag and takes its root from the given element. The
 * copy-constructor and Clone hand all copying to the base. Both visitor kinds are routed to
 * VisitPosResponse, and tag handling is left to the base.
 */
using System;


#pragma warning disable 1591

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VPosResponse : VResponse
  {
      #region Constructors

      /// <summary>
      /// The new response shares the root element of iOdxElement, so it belongs to the same tree as
      /// the element passed in.
      /// </summary>
      public VPosResponse(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
      {
          SetOdxTag(iOdxTagEnum);
          SetRootElement(iOdxElement.GetRootElement());
      }
      #endregion Constructors

      #region Copy-constructor

      public VPosResponse(VPosResponse iRhs, VOdxElement iParent)
        : base(iRhs, iParent)
      {
      }

      #endregion Copy-constructor

      public VPosResponse Clone(VOdxElement iParent)
      {
        return new VPosResponse(this, iParent);
      }

      #region VResponse Members

      /// <summary>
      /// Returns the typed Clone, so a caller holding only a VResponse still gets a VPosResponse
      /// copy placed under iParent.
      /// </summary>
      public override VResponse CloneResponse(VOdxElement iParent)
      {
        return Clone(iParent);
      }

      public override void Accept(VResponseVisitor visitor)
      {
        visitor.VisitPosResponse(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
        visitor.VisitPosResponse(this);
      }

      /// <summary>
      /// Adds no tags of its own: only tags the base accepts return true, and any other tag returns
      /// false.
      /// </summary>
      public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
      {
          if (base.HandleTag(iTagEnum, iElement))
          {
              return true;
          }

          return false;
      }
      #endregion
  } // class VPosResponse
} // namespace Vector.ODXToolset.ODX201Model

#pragma warning restore 1591
