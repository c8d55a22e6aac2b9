using System;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Program code entry, one of the two choices in a computation scale: it is the program-code
	/// option and never the scales option.
	/// </summary>
	[Serializable()]
	public class VProgCode : VOdxElement, ICompuScalesProgCodeChoice
	{
		public VProgCode(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);  // Attention: Must be set first!
			SetRootElement(iOdxElement.GetRootElement());  // also MANDATORY!
			mHasEncryption = false;
			mHasEntrypoint = false;
		}

		public VProgCode(VProgCode iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// Strings are immutable, so copying the references gives an independent copy.
			mCodeFile = iRhs.GetCodeFile();
			mEncryption = iRhs.GetEncryption();
			mHasEncryption = iRhs.HasEncryption();
			mSyntax = iRhs.GetSyntax();
			mRevision = iRhs.GetRevision();
			mEntrypoint = iRhs.GetEntrypoint();
			mHasEntrypoint = iRhs.HasEntrypoint();
		}
		public VProgCode Clone(VOdxElement iParent)
		{
			return new VProgCode(this, iParent);
		}
		public ICompuScalesProgCodeChoice CloneCompuScalesProgCodeChoice(VOdxElement iParent)
		{
			return Clone(iParent);
		}

		public string GetEntrypoint() { return mEntrypoint; }
		public void SetEntrypoint(string iEntrypoint)
		{
			// A null entry point clears the flag; in all other cases the flag follows the value.
			mHasEntrypoint = (iEntrypoint != null);
			mEntrypoint = iEntrypoint;
			OnChanged();
		}
		/// <summary>
		/// Indicates whether the associated instance has an optional Entrypoint or not.
		/// (Corresponds to Entrypoint != NULL in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public bool HasEntrypoint() { return mHasEntrypoint; }
		/// <summary>
		/// Resets whether the associated model has an optional Entrypoint or not.
		/// (Corresponds to "Entrypoint=NULL" in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public void ResetEntrypoint()
		{
			// The stored string is kept; readers must check HasEntrypoint before using it.
			mHasEntrypoint = false;
			OnChanged();
		}
		public string GetCodeFile() { return mCodeFile; }
		public void SetCodeFile(string iCodeFile)
		{
			mCodeFile = iCodeFile;
			OnChanged();
		}
		public string GetRevision() { return mRevision; }
		public void SetRevision(string iRevision)
		{
			mRevision = iRevision;
			OnChanged();
		}
		public string GetEncryption() { return mEncryption; }
		public void SetEncryption(string iEncryption)
		{
			// Passing null marks encryption as absent.
			mHasEncryption = (iEncryption != null);
			mEncryption = iEncryption;
			OnChanged();
		}
		/// <summary>
		/// Indicates whether the associated instance has an optional Encryption or not.
		/// (Corresponds to Encryption != NULL in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public bool HasEncryption() { return mHasEncryption; }
		/// <summary>
		/// Resets whether the associated model has an optional Encryption or not.
		/// (Corresponds to "Encryption=NULL" in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public void ResetEncryption()
		{
			// Only the flag is cleared; GetEncryption still returns the previous string.
			mHasEncryption = false;
			OnChanged();
		}
		public string GetSyntax() { return mSyntax; }
		public void SetSyntax(string iSyntax)
		{
			mSyntax = iSyntax;
			OnChanged();
		}

		// ---start of VOdxElement specifics 
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitProgCode(this);
		}
		// ---end of VOdxElement specifics 

		// ---start of ICompuScalesProgCodeChoice specifics
		public bool IsCompuScales() { return false; }
		/// <summary>
		/// This is the program-code choice of the union, so the scales accessor always yields null.
		/// </summary>
		public VCompuScaleCollection GetAsCompuScales() { return null; }
		public bool IsProgCode() { return true; }
		public VProgCode GetAsProgCode() { return this; }
		// ---end of ICompuScalesProgCodeChoice specifics

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			return false;
		}

		/// <summary>
		/// Maps the text of each child tag to its setter; unknown tags return false so the caller
		/// can handle them elsewhere.
		/// </summary>
		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
		{
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_CodeFile:
					SetCodeFile(iValue);
					break;
				case VOdxTagEnum.OT_Encryption:
					SetEncryption(iValue);
					break;
				case VOdxTagEnum.OT_Syntax:
					SetSyntax(iValue);
					break;
				case VOdxTagEnum.OT_Revision:
					SetRevision(iValue);
					break;
				case VOdxTagEnum.OT_Entrypoint:
					SetEntrypoint(iValue);
					break;
				default:
					return false;
			}
			return true;
		}

		protected bool mHasEncryption;
		protected bool mHasEntrypoint;
		protected string mEntrypoint;
		protected string mCodeFile;
		protected string mRevision;
		protected string mEncryption;
		protected string mSyntax;
	} //class VProgCode
}
