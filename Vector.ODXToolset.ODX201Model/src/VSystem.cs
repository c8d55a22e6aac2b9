/*
 * Models a positionable parameter that carries a sysparam string and an optional data-object-prop
 * link. The reader feeds child elements through HandleTag, which offers each tag to the base class
 * first and keeps only DOP ref and DOP snref children here. Setters raise OnChanged, and the copy
 * constructor clones the link under the new owner.
 */
using System;
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VSystem : VPositionableParam
	{
		public VSystem(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
		}

		public VSystem(VSystem iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			// The string is shared rather than cloned, while the link below is deep-cloned with
			// the copy as its parent.
			this.mSysparam = iRhs.GetSysparam();
			if (iRhs.HasDataObjectPropLink())
			{
				VDataObjectPropLink vodataObjectPropLink = iRhs.GetDataObjectPropLink().Clone(this);
				this.mDataObjectPropLink = vodataObjectPropLink;
			}
		}

		public VSystem Clone(VOdxElement iParent)
		{
			return new VSystem(this, iParent);
		}

		public override VParam CloneParam(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}

		public VDataObjectPropLink GetDataObjectPropLink()
		{
			return this.mDataObjectPropLink;
		}

		public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink)
		{
			// Before the link is replaced, an old ODX link that is bound to a target is taken out
			// of that target's References, so the target no longer lists a link this parameter has
			// dropped.
			if (this.mDataObjectPropLink != null && this.mDataObjectPropLink.HasLink() && this.mDataObjectPropLink.GetLink().IsOdxlink())
			{
				VOdxlink asOdxlink = this.mDataObjectPropLink.GetLink().GetAsOdxlink();
				if (this.mDataObjectPropLink.GetLink().GetAsOdxlink().HasReferencable())
				{
					IReferencable referencable = this.mDataObjectPropLink.GetLink().GetAsOdxlink().GetReferencable();
					referencable.References().Remove(asOdxlink);
				}
			}
			this.mDataObjectPropLink = iDataObjectPropLink;
			this.OnChanged();
		}

		public bool HasDataObjectPropLink()
		{
			return this.mDataObjectPropLink != null;
		}

		public string GetSysparam()
		{
			return this.mSysparam;
		}

		public void SetSysparam(string iSysparam)
		{
			this.mSysparam = iSysparam;
			this.OnChanged();
		}

		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitSystem(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitSystem(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}
			VOdxTagEnum odxTagEnum = iTagEnum;
			// A matching tag whose element is not a VDataObjectPropLink returns false, the same as
			// an unknown tag, so the caller treats it as not consumed.
			if (odxTagEnum == VOdxTagEnum.OT_DopRef || odxTagEnum == VOdxTagEnum.OT_DopSnref)
			{
				VDataObjectPropLink iDataObjectPropLink = iElement as VDataObjectPropLink;
				if (iDataObjectPropLink == null)
				{
					return false;
				}
				this.SetDataObjectPropLink(iDataObjectPropLink);
			}
			else
			{
				return false;
			}
			return true;
		}

		protected VDataObjectPropLink mDataObjectPropLink;

		protected string mSysparam;
	}
}
