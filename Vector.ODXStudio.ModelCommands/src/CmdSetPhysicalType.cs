/*
 * Undoable command that replaces the physical type of a model element. The element's runtime type
 * picks the getter and setter pair: data object props, DTC DOPs, function in-params and function
 * out-params are handled, and any other element makes Execute and Undo return false without
 * touching the model. Execute saves the current physical type before setting the new one, and Undo
 * writes that saved value back, so Undo depends on a prior successful Execute.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetPhysicalType : Command
	{
		#region Fields
		/// <summary>
		/// Not readonly because it is only known once Execute has read it from the element; Undo
		/// writes it back.
		/// </summary>
		private VPhysicalType mOldPhysicalType;
		private readonly VPhysicalType mNewPhysicalType;
		private readonly VOdxElement mOdxElement;
		#endregion

		#region Methods

		public CmdSetPhysicalType(VOdxElement iOdxElement, VPhysicalType iNewPhysicalType, ModelCategory iImpacts)
			: base(iOdxElement, iImpacts)
		{
			mOdxElement = iOdxElement;
			mNewPhysicalType = iNewPhysicalType;
		}

        public override Boolean Execute()
        {
            // This is an if-else chain, so the first matching type test wins.
            if (mOdxElement is VDataObjectProp)
            {
                mOldPhysicalType = (mOdxElement as VDataObjectProp).GetPhysicalType();
                (mOdxElement as VDataObjectProp).SetPhysicalType(mNewPhysicalType);
            }
            else if (mOdxElement is VDtcDop)
            {
                mOldPhysicalType = (mOdxElement as VDtcDop).GetPhysicalType();
                (mOdxElement as VDtcDop).SetPhysicalType(mNewPhysicalType);
            }
            else if (mOdxElement is VFunctionInParam)
            {
                mOldPhysicalType = (mOdxElement as VFunctionInParam).GetPhysicalType();
                (mOdxElement as VFunctionInParam).SetPhysicalType(mNewPhysicalType);
            }
            else if (mOdxElement is VFunctionOutParam)
            {
                mOldPhysicalType = (mOdxElement as VFunctionOutParam).GetPhysicalType();
                (mOdxElement as VFunctionOutParam).SetPhysicalType(mNewPhysicalType);
            }
            else
            {
                // Unsupported element type: nothing is read or changed, and the failure is
                // reported to the caller.
                return false;
            }
            // Reached only on success; for this command the comment is always empty.
            InitializeComment();

            return true;
        }

        public override Boolean Undo()
		{
			if (mOdxElement is VDataObjectProp)
			{
				(mOdxElement as VDataObjectProp).SetPhysicalType(mOldPhysicalType);
			}
			else if (mOdxElement is VDtcDop)
			{
				(mOdxElement as VDtcDop).SetPhysicalType(mOldPhysicalType);
			}
			else if (mOdxElement is VFunctionInParam)
			{
				(mOdxElement as VFunctionInParam).SetPhysicalType(mOldPhysicalType);
			}
			else if (mOdxElement is VFunctionOutParam)
			{
				(mOdxElement as VFunctionOutParam).SetPhysicalType(mOldPhysicalType);
			}
			else
			{
				return false;
			}
			return true;
		}

	    public override void InitializeCommandName()
        {
            CommandName = "Setting of Physical Type";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }

		#endregion
	}
}
