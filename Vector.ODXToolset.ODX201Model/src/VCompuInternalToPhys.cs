/*
 * Describes the internal-to-physical direction of a computation method. It has an optional default
 * value and one optional slot that holds either compu scales or program code. Each setter
 * unregisters the outgoing child from the root's id/ref map in edit mode, stores the new child,
 * raises OnChanged, and then registers the incoming child. HandleTag routes parsed OT_CompuScales
 * and OT_ProgCode elements into the same choice slot and OT_CompuDefaultValue into its own field.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuInternalToPhys: VOdxElement
	{
		#region Data
		protected VCompuDefaultValue mCompuDefaultValue;	// 0...1
		/// <summary>
		/// A single slot holds whichever alternative was set last; setting one replaces the other.
		/// </summary>
		protected ICompuScalesProgCodeChoice mpCompuScalesProgCodeChoice; //0...1
		#endregion

		#region member functions
		// constructor
		public VCompuInternalToPhys(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}

		public VCompuInternalToPhys(VCompuInternalToPhys iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// mpCompuScalesProgCodeChoice
			if (iRhs.HasCompuScalesProgCodeChoice())
			{
                // The choice is cloned through its interface, so the copy keeps the same concrete
                // alternative with this object as its parent.
                ICompuScalesProgCodeChoice newChoice = iRhs.GetCompuScalesProgCodeChoice().CloneCompuScalesProgCodeChoice(this);
				mpCompuScalesProgCodeChoice = newChoice;
			}

			// mCompuDefaultValue
			if (iRhs.HasCompuDefaultValue())
			{
				VCompuDefaultValue newCompuDefaultValue = iRhs.GetCompuDefaultValue().Clone(this);
				mCompuDefaultValue = newCompuDefaultValue;
			}
		}

		public VCompuInternalToPhys Clone(VOdxElement iParent)
		{
		    return new VCompuInternalToPhys(this, iParent);
		}

		// compuDefaultValue
		public VCompuDefaultValue GetCompuDefaultValue()
		{
			return mCompuDefaultValue;
		}

		public void SetCompuDefaultValue(VCompuDefaultValue iCompuDefaultValue)
		{
			if (mCompuDefaultValue != null && IsInEditMode)
				mCompuDefaultValue.Accept(new IdRefMapRemover(GetRootElement()));

			mCompuDefaultValue = iCompuDefaultValue;
			OnChanged();
			if (iCompuDefaultValue != null && IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(iCompuDefaultValue);
		}

		public Boolean HasCompuDefaultValue()
		{
			return (mCompuDefaultValue != null);
		}

		// compuScalesProgCodeChoice
		public ICompuScalesProgCodeChoice GetCompuScalesProgCodeChoice()
		{
			return mpCompuScalesProgCodeChoice;
		}

        public void SetCompuScalesProgCodeChoice(ICompuScalesProgCodeChoice iCompuScalesProgCodeChoice)
		{
			if (mpCompuScalesProgCodeChoice != null && IsInEditMode)
			{
                // Both alternatives are tested independently, and the remover runs on whichever
                // one the choice reports.
                if (mpCompuScalesProgCodeChoice.IsCompuScales())
                {
                    mpCompuScalesProgCodeChoice.GetAsCompuScales().Accept(new IdRefMapRemover(GetRootElement()));
                }

                if (mpCompuScalesProgCodeChoice.IsProgCode())
                {
                    mpCompuScalesProgCodeChoice.GetAsProgCode().Accept(new IdRefMapRemover(GetRootElement()));
                }
			}

			mpCompuScalesProgCodeChoice = iCompuScalesProgCodeChoice;
			OnChanged();
			// Registration of the new child happens after OnChanged, mirroring the removal done
			// before the field changed.
			if (iCompuScalesProgCodeChoice != null && IsInEditMode)
			{
                if (iCompuScalesProgCodeChoice.IsCompuScales())
                {
                    InvokeIdRefMapAdderAndLinkResolver(iCompuScalesProgCodeChoice.GetAsCompuScales());
                }

                if (iCompuScalesProgCodeChoice.IsProgCode())
                {
                    InvokeIdRefMapAdderAndLinkResolver(iCompuScalesProgCodeChoice.GetAsProgCode());
                }
            }
		}

		public Boolean HasCompuScalesProgCodeChoice()
		{
			return (mpCompuScalesProgCodeChoice != null);
		}
		#endregion

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuInternalToPhys(this);
		}

		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				#region OT_CompuScales, OT_CompuDefaultValue, OT_ProgCode
				// OT_CompuScales and OT_ProgCode share this slot, so whichever is parsed later
				// replaces the earlier one.
				case VOdxTagEnum.OT_CompuScales:
				{
                    ICompuScalesProgCodeChoice wICompuScalesProgCodeChoice = iElement as ICompuScalesProgCodeChoice;
					if (null == wICompuScalesProgCodeChoice)
						return false;

					SetCompuScalesProgCodeChoice(wICompuScalesProgCodeChoice);

					break;
				}
				case VOdxTagEnum.OT_CompuDefaultValue:
				{
					// Any element that is not a VCompuDefaultValue makes the handler return false,
					// leaving the current default untouched.
					VCompuDefaultValue iVCompuDefaultValue = iElement as VCompuDefaultValue;
					if (null == iVCompuDefaultValue)
						return false;

					SetCompuDefaultValue(iVCompuDefaultValue);

					break;
				}
				case VOdxTagEnum.OT_ProgCode:
				{
                    ICompuScalesProgCodeChoice wICompuScalesProgCodeChoice = iElement as ICompuScalesProgCodeChoice;
					if (null == wICompuScalesProgCodeChoice)
						return false;

					SetCompuScalesProgCodeChoice(wICompuScalesProgCodeChoice);

					break;
				}
				#endregion OT_CompuScales, OT_CompuDefaultValue, OT_ProgCode

				default:
					return false;
			}

			return true;
		}
		#endregion
	}
}
