/*
 * Holds an optional positive offset, kept as a byte stream, for a target address offset element.
 * During loading HandleTag lets the base class try first, then stores a VByteStream received under
 * the positive-offset tag; copying clones that stream only when one exists.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VPosOffset : VTargetAddrOffset
	{
		public VPosOffset(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);  // Attention: Must be set first!
			SetRootElement(iOdxElement.GetRootElement());  // also MANDATORY!
		}

		public VPosOffset(VPosOffset iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// Without an offset the clone keeps a null field, so its HasPositiveOffset stays
			// false.
			if (iRhs.HasPositiveOffset() == true)
			{
				VByteStream lByteStreamClone = iRhs.GetPositiveOffset().Clone(this);
				mPositiveOffset = lByteStreamClone;
			}
		}
		public VPosOffset Clone(VOdxElement iParent)
		{
			return new VPosOffset(this, iParent);
		}
		public override VTargetAddrOffset CloneTargetAddrOffset(VOdxElement iParent)
		{
			// Hands out the typed clone through the base type, so code holding a VTargetAddrOffset
			// can copy it.
			return Clone(iParent);
		}

		public VByteStream GetPositiveOffset()
		{
			return mPositiveOffset;
		}
		public void SetPositiveOffset(VByteStream iPositiveOffset)
		{
			mPositiveOffset = iPositiveOffset;
			OnChanged();
		}
		public bool HasPositiveOffset()
		{
			return mPositiveOffset != null;
		}
		public override void Accept(VTargetAddrOffsetVisitor visitor)
		{
			visitor.VisitPosOffset(this);
		}

		// ---start of VOdxElement specifics 
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitPosOffset(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement) == true)
				return true;
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_PositiveOffset:
					// A child of another type under this tag is refused with false instead of
					// being stored.
					VByteStream lTmp = iElement as VByteStream;
					if (lTmp == null) 
						return false;
					SetPositiveOffset(lTmp);
					break;
				default:
					return false;
			}
			return true;
		}
		// ---end of VOdxElement specifics 

		protected VByteStream mPositiveOffset;
	} //class VPosOffset

}
