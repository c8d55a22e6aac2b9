/*
 * Abstract base for parameters: a qualified element carrying optional semantic and OID strings,
 * each with its own presence flag. It answers the input-parameter-or-parameter choice as a
 * parameter. CloneInParamIf goes to the subclass's CloneParam, so a holder of the choice can copy
 * it without knowing the concrete type.
 */
using System;

namespace Vector.ODXToolset.ODX201Model {
  [Serializable]
  public abstract class VParam : VQualified, IInParamIf
  {
    public VParam(VOdxElement iOdxElement)
      : base(iOdxElement)
    {
      SetRootElement(iOdxElement.GetRootElement());
      mHasSemantic = false;
      mHasOid = false;
    }

    public abstract void Accept(VParamVisitor visitor);
    public VParam(VParam iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();
      mHasSemantic = iRhs.HasSemantic();
      mSemantic = iRhs.GetSemantic();
    }

    public abstract VParam CloneParam(VOdxElement iParent);
    public IInParamIf CloneInParamIf(VOdxElement iParent)
    {
      return CloneParam(iParent);
    }

    public String GetSemantic()
    {
      return mSemantic;
    }

    public void SetSemantic(String iSemantic)
    {
      // A null semantic marks it absent.
      mHasSemantic = iSemantic != null;
      mSemantic = iSemantic;
      OnChanged();
    }

    public bool HasSemantic()
    {
      return mHasSemantic;
    }

    public void ResetSemantic()
    {
      mHasSemantic = false;
    }

    public String GetOid()
    {
      return mOid;
    }

    public void SetOid(String iOid)
    {
      mHasOid = iOid != null;
      mOid = iOid;
      OnChanged();
    }

    public bool HasOid()
    {
      return mHasOid;
    }

    public void ResetOid()
    {
      mHasOid = false;
      OnChanged();
    }

    /// <summary>
    /// These four members answer the IInParamIf choice: a VParam is never an input parameter, so
    /// GetAsInputParam returns null and GetAsParam returns this object.
    /// </summary>
    public bool IsInputParam()
    {
      return false;
    }

    public VInputParam GetAsInputParam()
    {
      return null;
    }

    public bool IsParam()
    {
      return true;
    }

    public VParam GetAsParam()
    {
      return this;
    }
    
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      VOdxTagEnum tagEnum = iTagEnum;

      if(base.HandleTag(tagEnum, iElement)) { return true; }
      return false;
    }

    protected bool mHasSemantic;
    protected bool mHasOid;
    protected String mSemantic;
    protected String mOid;

    /// <summary>
    /// Parameter subclasses serialise under the PARAM tag unless they override this.
    /// </summary>
    public override String GetXmlTag() { return "PARAM"; }
  };
}
