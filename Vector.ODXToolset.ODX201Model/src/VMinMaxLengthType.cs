/*
 * Diagnostic coded type whose length is described by a minimum, an optional maximum and a
 * termination kind. The maximum has a separate presence flag, so read HasMaxLength before relying
 * on GetMaxLength. For termination, endTermination means unset. HandleUInt offers each tag to the
 * base class first and only then accepts MAX-LENGTH and MIN-LENGTH.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents the Diagnostic Coded Type for Strings, Byte-Fields or Long-Codes
	[Serializable]
	public class VMinMaxLengthType : VDiagCodedType
	{
		// The Termination of this Coded Type
		public enum VTermination
		{
			TE_EndOfPdu, 
			TE_Zero, 
			TE_HexFf, 
			/// <summary>
			/// Comes after the real termination kinds. The constructor and ResetTermination use it
			/// as the unset value.
			/// </summary>
			endTermination
		}

		protected bool mHasMaxLength;
		protected VTermination mTermination;
		protected UInt32 mMaxLength;
		protected UInt32 mMinLength;

		public VMinMaxLengthType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement. GetRootElement());
			// A new instance starts with no maximum and no termination. The minimum keeps the
			// default of zero.
			mHasMaxLength = false;
			mTermination = VTermination.endTermination;
		}

		public VMinMaxLengthType(VMinMaxLengthType iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// The presence flag is copied along with the number, so a source without a maximum
			// yields a copy without one.
			mMaxLength = iRhs.GetMaxLength();
			mHasMaxLength = iRhs.HasMaxLength();
			mMinLength = iRhs.GetMinLength();
			mTermination = iRhs.GetTermination();
		}

		public VMinMaxLengthType Clone(VOdxElement iParent)
		{
			return new VMinMaxLengthType(this, iParent);
		}

		public override VDiagCodedType CloneDiagCodedType(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}
		//
		// TERMINATION access.
		public VTermination GetTermination()
		{
			return mTermination;
		}

		public void SetTermination(VTermination iTermination)
		{
			mTermination = iTermination;
			OnChanged();
		}

		public void ResetTermination()
		{
			mTermination = VTermination.endTermination;
		}

		//
		// MAX-LENGTH access.
		public UInt32 GetMaxLength()
		{
			return mMaxLength;
		}

		public void SetMaxLength(UInt32 iMaxLength)
		{
			// The flag is set together with the value, so any stored value, including 0, counts as
			// present.
			mHasMaxLength = true;
			mMaxLength = iMaxLength;
			OnChanged();
		}

		public bool HasMaxLength()
		{
			return mHasMaxLength;
		}

		public void ResetMaxLength()
		{
			// Only the flag is cleared. For example, after SetMaxLength(8) and then
			// ResetMaxLength, HasMaxLength is false but GetMaxLength still returns 8.
			mHasMaxLength = false;
			OnChanged();
		}

		//
		// MIN-LENGTH access.
		public UInt32 GetMinLength()
		{
			return mMinLength;
		}

		public void SetMinLength(UInt32 iMinLength)
		{
			mMinLength = iMinLength;
			OnChanged();
		}

		//
		// elements' accept methods.
		//
		public override void Accept(VDiagCodedTypeVisitor visitor)
		{
			visitor.VisitMinMaxLengthType(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMinMaxLengthType(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement))
				return true;
			return false;
		}

		public override bool HandleUInt(VOdxTagEnum iTagEnum, UInt32 iValue)
		{
			if (base.HandleUInt(iTagEnum, iValue))
				return true;

			// A tag that the base accepts returns before this switch, so these setters run only
			// for tags the base declined.
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_MaxLength:
					SetMaxLength((UInt32)iValue);
					break;
				case VOdxTagEnum.OT_MinLength:
					SetMinLength((UInt32)iValue);
					break;
				default:
					return false;
			}
			return true;
		}
	}
}
