/*
 * Protocol diagnostic layer built on VHierarchyElement, adding access levels, AutMethods strings,
 * parent references, an optional comparam spec link and a type string. Copies are deep: the
 * collections and the link are cloned under the new object, and CloneDiagLayer lets code that
 * holds a VDiagLayer copy it as a protocol. Loading goes through HandleTag and HandleString, which
 * always try the base class first.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VProtocol
    : VHierarchyElement
  {
    /// <summary>
    /// All three collections start empty with this protocol as their parent; the comparam spec link
    /// and the type stay null.
    /// </summary>
    public VProtocol(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      //- full set for variable tag
      SetOdxTag(iOdxTagEnum);

      //- default value for variable mRoot initialized
      SetRootElement(iOdxElement.GetRootElement());

      //- initialization for VCollection: mAccessLevelCollection
      mAccessLevelCollection = new VAccessLevelCollection((VOdxElement)this);

      //- initialization for VCollection: mAutMethods
      mAutMethods = new VStringCollection((VOdxElement)this);

      //- initialization for VCollection: mParentRefCollection
      mParentRefCollection = new VParentRefCollection((VOdxElement)this);
    }

    /// <summary>
    /// The collections are rebuilt through their copy constructors under this object, the link is
    /// cloned only if present, and the type string is copied.
    /// </summary>
    public VProtocol(VProtocol iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      //- clone for variable mAccessLevelCollection
      mAccessLevelCollection = new VAccessLevelCollection(iRhs.AccessLevelCollection(), (VOdxElement)this);

      //- clone for variable mAutMethods
      mAutMethods = new VStringCollection(iRhs.AutMethods(), (VOdxElement)this);

      //- clone for variable mComparamSpecRef
      if (iRhs.HasComparamSpecRef())
      {
        VComparamSpecLink lRef = iRhs.GetComparamSpecRef().Clone(this);
        mComparamSpecRef = lRef;
      }

      //- clone for variable mParentRefCollection
      mParentRefCollection = new VParentRefCollection(iRhs.ParentRefCollection(), (VOdxElement)this);

      //- full copy for variable type
      mType = iRhs.GetType();
    }

    public VProtocol Clone(VOdxElement iParent)
    {
      return new VProtocol(this, iParent);
    }

    /// <summary>
    /// Overridden so that copying through the VDiagLayer type yields a VProtocol.
    /// </summary>
    public override VDiagLayer CloneDiagLayer(VOdxElement iParent)
    {
      return Clone(iParent);
    }


    //- Members
    protected VComparamSpecLink mComparamSpecRef;
    protected VAccessLevelCollection mAccessLevelCollection;
    protected VStringCollection mAutMethods;
    protected VParentRefCollection mParentRefCollection;
    protected string mType;


    public VComparamSpecLink GetComparamSpecRef()
    {
      return mComparamSpecRef;
    }

    public void SetComparamSpecRef(VComparamSpecLink iComparamSpecRef)
    {
      // Before replacing, an existing ODX link with a resolved target is removed from that
      // target's References list.
      if (mComparamSpecRef != null && mComparamSpecRef.HasLink() && mComparamSpecRef.GetLink().IsOdxlink())
      {
        VOdxlink lOdxLink = mComparamSpecRef.GetLink().GetAsOdxlink();
        if (mComparamSpecRef.GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable lReferencable = (IReferencable)(mComparamSpecRef.GetLink().GetAsOdxlink().GetReferencable());
          lReferencable.References().Remove(lOdxLink);
        }
      }
      mComparamSpecRef = iComparamSpecRef;
      OnChanged();
    }

    public bool HasComparamSpecRef()
    {
      return (mComparamSpecRef != null);
    }

    public VAccessLevelCollection AccessLevelCollection()
    {
      return mAccessLevelCollection;
    }

    /// <summary>
    /// These Has methods mean the collection is non-empty, not that it is non-null.
    /// </summary>
    public bool HasAccessLevelCollection()
    {
      return (mAccessLevelCollection.Count() > 0);
    }

    public VStringCollection AutMethods()
    {
      return mAutMethods;
    }

    public bool HasAutMethods()
    {
      return (mAutMethods.Count() > 0);
    }

    public VParentRefCollection ParentRefCollection()
    {
      return mParentRefCollection;
    }

    public bool HasParentRefCollection()
    {
      return (mParentRefCollection.Count() > 0);
    }

    /// <summary>
    /// Returns the type string. Because it has the same name and parameters as object.GetType(), it
    /// hides the inherited GetType for calls made through a VProtocol reference; through an object
    /// reference, the runtime type is returned instead.
    /// </summary>
    public string GetType()
    {
      return mType;
    }

    public void SetType(string iType)
    {
      mType = iType;
      OnChanged();
    }

    /// <summary>
    /// There are two Accept overloads, one for each visitor kind, and both dispatch to
    /// VisitProtocol.
    /// </summary>
    public override void Accept(VDiagLayerVisitor visitor)
    {
      visitor.VisitProtocol(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProtocol(this);
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // The base class gets the first chance, so a tag it handles never reaches the switch below.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }

      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_ComparamSpecRef:
          {
            VComparamSpecLink lRefElement = iElement as VComparamSpecLink;
            if (lRefElement == null)
            {
              return false;
            }
            SetComparamSpecRef(lRefElement);
            break;
          }
        default:
          {
            return false;
          }
      }
      return true;
    }

    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      if (base.HandleString(iTagEnum, iValue))
      {
        return true;
      }

      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_AutMethods:
          {
            // Each OT_AutMethods string is appended, so repeated calls accumulate values in call
            // order instead of replacing one another.
            mAutMethods.Add(iValue);
            break;
          }
        default:
          {
            return false;
          }
      }

      return true;
    }
  }//- end of class VProtocol

} //- end of namespace Vector.ODXToolset.ODX201Model
