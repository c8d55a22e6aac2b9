/*
 * Related-document entry holding an optional description and an optional VXdoc. Only the VXdoc is
 * kept in the root's id-ref map: SetXdoc unregisters the old one and registers the new one while
 * in edit mode. SetDesc only stores the value and raises OnChanged.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable()]
  public class VRelatedDoc : VOdxElement
  {
    protected VDescription mDesc;

    protected VXdoc mXdoc;

    public VRelatedDoc(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : 
            base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement()
      );
    }

    public VRelatedDoc(VRelatedDoc iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      // Children are cloned with this object as their parent and assigned directly, so no
      // OnChanged fires during copying.
      if (iRhs.HasXdoc())
      {
        VXdoc clone = iRhs.GetXdoc().Clone(this
        );
        mXdoc = clone;
      }
      if (iRhs.HasDesc())
      {
        VDescription clone = iRhs.GetDesc().Clone(this
        );
        mDesc = clone;
      }
    }

    public VRelatedDoc Clone(VOdxElement iParent)
    {
      return new VRelatedDoc(this, iParent);
    }

    public VDescription GetDesc()
    {
      return mDesc;
    }

    public void SetDesc(VDescription iDesc)
    {
      mDesc = iDesc;
      OnChanged();
    }

    public bool HasDesc()
    {
      return !(mDesc == null);
    }

    public VXdoc GetXdoc()
    {
      return mXdoc;
    }

    public void SetXdoc(VXdoc iXdoc)
    {
      // Order of steps: the old VXdoc is removed from the id-ref map before it is replaced, and
      // the new one is registered after assignment and OnChanged. A null argument only clears the
      // field.
      if (mXdoc != null
                && IsInEditMode)
      {
        mXdoc.Accept(new IdRefMapRemover(GetRootElement()
                )
        );
      }
      mXdoc = iXdoc;
      OnChanged();
      if (iXdoc != null
                && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iXdoc
                );
      }
    }

    public bool HasXdoc()
    {
      return !(mXdoc == null);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitRelatedDoc(this
      );
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Reading entry point: a description or VXdoc under its tag goes through its setter, and
      // true is returned. A wrong element type, or any other tag, returns false.
      switch (iTagEnum)
      {
      default:
        return false;
      case VOdxTagEnum.OT_Desc:
          {
            VDescription castElement = iElement as VDescription;
            if (castElement == null)
            {
              return false;
            }
            SetDesc(castElement
            );
            break;
          }
      case VOdxTagEnum.OT_Xdoc:
          {
            VXdoc castElement = iElement as VXdoc;
            if (castElement == null)
            {
              return false;
            }
            SetXdoc(castElement
            );
            break;
          }
      }
      return true;
    }

  }
}
