/*
 * Represents a computation method made of a category and optional internal-to-physical and
 * physical-to-internal parts. The parser fills the parts through HandleTag and the category
 * through HandleUInt. Each part setter keeps the root's id/ref map in step in edit mode by
 * unregistering the old part before replacement and registering the new one afterwards, with
 * OnChanged between. Cloning copies the category and deep-clones whichever parts are present.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
	public class VCompuMethod : VOdxElement
	{
		#region Data
		//Category
		public enum VCompuCategory : int
		{
			CC_Identical,
			CC_Linear,
			CC_ScaleLinear,
			CC_Texttable,
			CC_Compucode,
			CC_TabIntp,
			CC_RatFunc,
			CC_ScaleRatFunc,
			/// <summary>
			/// This value marks "no category"; it is the state after construction and after
			/// ResetCategory.
			/// </summary>
			endCompuCategory = CC_ScaleRatFunc + 1
		};
		protected VCompuInternalToPhys mCompuInternalToPhys; //0...1
		protected VCompuPhysToInternal mCompuPhysToInternal; //0...1
		protected VCompuCategory mCategory;
		#endregion

		#region member functions
		// constructor
		public VCompuMethod(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
			// A new method has no category until HandleUInt or SetCategory supplies one.
			mCategory = VCompuCategory.endCompuCategory;
		}

		public VCompuMethod(VCompuMethod iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mCategory = iRhs.GetCategory();

			// mCompuInternalToPhys
			if (iRhs.HasCompuInternalToPhys())
			{
				// Each part is cloned with the new method as its parent, so the copy does not
				// share children with iRhs.
				VCompuInternalToPhys newCompuInternalToPhys = iRhs.GetCompuInternalToPhys().Clone(this);
				mCompuInternalToPhys = newCompuInternalToPhys;
			}

			// mCompuPhysToInternal
			if (iRhs.HasCompuPhysToInternal())
			{
				VCompuPhysToInternal newCompuPhysToInternal = iRhs.GetCompuPhysToInternal().Clone(this);
				mCompuPhysToInternal = newCompuPhysToInternal;
			}
		}

		public VCompuMethod Clone(VOdxElement iParent)
		{
		    return new VCompuMethod(this, iParent);
		}

		// compuInternalToPhys
		public VCompuInternalToPhys GetCompuInternalToPhys()
		{
			return mCompuInternalToPhys;
		}

		public void SetCompuInternalToPhys(VCompuInternalToPhys iCompuInternalToPhys)
		{
			// The old part's ids are removed before the field changes, while its subtree is still
			// reachable from here.
			if (mCompuInternalToPhys != null && IsInEditMode)
				mCompuInternalToPhys.Accept(new IdRefMapRemover(GetRootElement()));

			mCompuInternalToPhys = iCompuInternalToPhys;
			OnChanged();
			// The new part is registered and its links resolved only after it is stored and
			// OnChanged has fired.
			if (iCompuInternalToPhys != null && IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(iCompuInternalToPhys);
		}

		public Boolean HasCompuInternalToPhys()
		{
			return (mCompuInternalToPhys != null);
		}

		// compuPhysToInternal
		public VCompuPhysToInternal GetCompuPhysToInternal()
		{
			return mCompuPhysToInternal;
		}

		public void SetCompuPhysToInternal(VCompuPhysToInternal iCompuPhysToInternal)
		{
			if (mCompuPhysToInternal != null && IsInEditMode)
				mCompuPhysToInternal.Accept(new IdRefMapRemover(GetRootElement()));

			mCompuPhysToInternal = iCompuPhysToInternal;
			OnChanged();
			if (iCompuPhysToInternal != null && IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(iCompuPhysToInternal);
		}

		public Boolean HasCompuPhysToInternal()
		{
			return (mCompuPhysToInternal != null);
		}
		
		

		// category
		public VCompuCategory GetCategory() { return mCategory; }
		/// <summary>
		/// The value is stored without checking it against the enum's range.
		/// </summary>
		public void SetCategory(VCompuCategory iCategory)
		{
			mCategory = iCategory;
			OnChanged();
		}
		public void ResetCategory()
		{
			mCategory = VCompuCategory.endCompuCategory;
			OnChanged();
		}
		#endregion

		#region VOdxElement member functions
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuMethod(this);
		}

		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				#region OT_CompuInternalToPhys
				case VOdxTagEnum.OT_CompuInternalToPhys:
				{
					VCompuInternalToPhys wVOdxElement = iElement as VCompuInternalToPhys;
					if(null == wVOdxElement)
						return false;

					SetCompuInternalToPhys(wVOdxElement);
					break;
				}
				#endregion OT_CompuInternalToPhys
				#region OT_CompuPhysToInternal
				case VOdxTagEnum.OT_CompuPhysToInternal:
				{
					VCompuPhysToInternal wVOdxElement = iElement as VCompuPhysToInternal;
					if(null == wVOdxElement)
						return false;

					SetCompuPhysToInternal(wVOdxElement);
					break;
				}
				#endregion OT_CompuPhysToInternal

				default:
					return false;
			}

			return true;
		}

		/// <summary>
		/// The raw number is cast to the enum. For example, 3 becomes CC_Texttable and 8 becomes
		/// the unset marker. C# enum casts do not range-check, so a number above 8 is stored as is.
		/// </summary>
		public override Boolean HandleUInt(VOdxTagEnum iTagEnum, UInt32 iValue)
		{
			switch (iTagEnum)
			{
				#region OT_Category
				case VOdxTagEnum.OT_Category:
					{
						SetCategory((VCompuCategory)iValue);

						break;
					}
				#endregion OT_Category

				default:
					return false;
			}

			return true;
		}
		#endregion //VOdxElement member functions
	}
}
