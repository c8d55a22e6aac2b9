/*
 * Stores a text element's base string and an optional TI value, with the presence of the TI
 * tracked by a separate flag.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VText : VOdxElement
	{
		public VText(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
			mHasTi = false;
      mBaseMember = "";
		}
		public VText(VText iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mBaseMember = iRhs.GetBaseMember();
			mHasTi = iRhs.HasTi();
			mTi = iRhs.GetTi();
		}
    public VText Clone(VOdxElement iParent)
    {
      return new VText(this, iParent);
    }
		// texts
		public string GetTi()
		{
			return mTi;
		}
		public void SetTi(string iTi)
		{
			// A null argument clears the flag. ResetTi clears only the flag and keeps the old
			// string, so GetTi may still return it while HasTi is false.
			mHasTi = (iTi != null);
			mTi = iTi;
			OnChanged();
		}
		public bool HasTi()
		{
			return mHasTi;
		}
		public void ResetTi()
		{
			mHasTi = false;
			OnChanged();
		}
		// strings
		public string GetBaseMember()
		{
			return mBaseMember;
		}
		public void SetBaseMember(string iBaseMember)
		{
      // The input is passed through ToValidXmlString before it is stored, so GetBaseMember may
      // differ from what was set.
      mBaseMember = iBaseMember.ToValidXmlString();
			OnChanged();
		}
		// IVisitable
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitText(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			return false;
		}
		/// <summary>
		/// Only the base member tag is accepted; any other tag returns false so the caller can
		/// treat it as unhandled.
		/// </summary>
		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
		{
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_BaseMember:
					SetBaseMember(iValue);
					break;
				default :
					return false;
			}
			return true;
		}
		// IVisitable
		public override string ToString()
		{
			return mBaseMember;
		}
		// data-members
		protected bool mHasTi;
		protected string mTi;
		protected string mBaseMember;
		// data-members
	}
}
