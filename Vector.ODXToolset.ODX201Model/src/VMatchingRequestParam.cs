/*
 * A positionable parameter that also records a request byte position and a byte length. Every
 * Handle method first offers the tag to the base class and handles REQUEST-BYTE-POS or BYTE-LENGTH
 * only when the base declines it. CloneParam lets code holding a plain VParam get a typed copy of
 * this parameter.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents the MatchingRequestParam type
	[Serializable]
	public class VMatchingRequestParam : VPositionableParam
	{
		protected int mRequestBytePos;
		protected UInt32 mByteLength;

		public VMatchingRequestParam(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement. GetRootElement());
		}

		public VMatchingRequestParam(VMatchingRequestParam iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// Both values are plain numbers, so the copy shares nothing with the source.
			mRequestBytePos = iRhs.GetRequestBytePos();
			mByteLength = iRhs.GetByteLength();
		}
		
		public VMatchingRequestParam Clone(VOdxElement iParent)
		{
			return new VMatchingRequestParam(this, iParent);
		}

		/// <summary>
		/// Returns the typed clone through the VParam signature so that polymorphic cloning works.
		/// </summary>
		public override VParam CloneParam(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}
		//
		// REQUEST-BYTE-POS access.
		public int GetRequestBytePos()
		{
			return mRequestBytePos;
		}

		public void SetRequestBytePos(int iRequestBytePos)
		{
			mRequestBytePos = iRequestBytePos;
			OnChanged();
		}

		//
		// BYTE-LENGTH access.
		public UInt32 GetByteLength()
		{
			return mByteLength;
		}

		public void SetByteLength(UInt32 iByteLength)
		{
			mByteLength = iByteLength;
			OnChanged();
		}

		//
		// elements' accept methods.
		//
		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitMatchingRequestParam(this);
		}
		/// <summary>
		/// Two visitor families can reach this parameter; both call the visit method of the same
		/// name.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMatchingRequestParam(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			// Adds no child tags of its own; the result is whatever the base returns.
			if (base.HandleTag(iTagEnum, iElement))
				return true;
			return false;
		}

		public override bool HandleInt(VOdxTagEnum iTagEnum, int iValue)
		{
			if (base.HandleInt(iTagEnum, iValue))
				return true;

			switch (iTagEnum)
			{
				// The byte position arrives as a signed int, while BYTE-LENGTH arrives unsigned
				// through HandleUInt.
				case VOdxTagEnum.OT_RequestBytePos:
					SetRequestBytePos(iValue);
					break;
				default:
					return false;
			}
			return true;
		}
		
		public override bool HandleUInt(VOdxTagEnum iTagEnum, UInt32 iValue)
		{
			if (base.HandleUInt(iTagEnum, iValue))
				return true;

			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_ByteLength:
					SetByteLength(iValue);
					break;
				default:
					return false;
			}
			return true;
		}
	}
}
