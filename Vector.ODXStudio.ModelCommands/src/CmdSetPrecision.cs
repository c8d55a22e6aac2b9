/*
 * Undoable command that sets or clears the precision of a physical type. One constructor supplies
 * a new value and the other requests removal, with mNewEmptyValue recording which. Execute
 * captures whether a precision existed and what its value was, applies the request, then chooses
 * the command name and comment. Undo restores either the old value or the absent state.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetPrecision : Command
	{
		#region Fields
		private uint mOldValue;
		private readonly uint mNewValue;
		/// <summary>
		/// True when the command removes the precision instead of applying mNewValue.
		/// </summary>
		private readonly bool mNewEmptyValue;
		/// <summary>
		/// True when the physical type had no precision before Execute; Undo then resets the
		/// precision instead of setting mOldValue.
		/// </summary>
		private bool mOldEmptyValue;
		private readonly VPhysicalType mParent;
		#endregion

		#region Methods

		public CmdSetPrecision(VPhysicalType iParent, uint iNewPrecision, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewValue = iNewPrecision;
			mNewEmptyValue = false;
		}

		/// <summary>
		/// Removal form: mNewValue keeps its default of 0 and is never applied.
		/// </summary>
		public CmdSetPrecision(VPhysicalType iParent, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewEmptyValue = true;
		}

		public override bool Execute()
		{
			if (null == mParent)
			{
				return false;
			}

			mOldEmptyValue = !(mParent.HasPrecision());
			// Read even when no precision exists; Undo ignores it in that case.
			mOldValue = mParent.GetPrecision();

			if (!mNewEmptyValue)
			{
				mParent.SetPrecision(mNewValue);
			}
			else
			{
				mParent.ResetPrecision();
			}

			InitializeComment();

			return true;
		}

		public override bool Undo()
		{
			if (!mOldEmptyValue)
			{
				mParent.SetPrecision(mOldValue);
			}
			else
			{
				mParent.ResetPrecision();
			}

			return true;
		}

        public override void InitializeCommandName()
        {
            CommandName = "Setting of a Physical Type's Precision";
        }

        public override void InitializeComment()
        {
            // Old-empty is tested first. Adding precision 5 gives "New Physical Type's Precision"
            // with comment "5", removing 5 gives "Delete" with "5", and changing 2 to 4 gives
            // "Set" with "2 -> 4".
            if (mOldEmptyValue)
            {
                CommandName = "New";
                Comment = mNewValue.ToString();
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
                Comment = mOldValue.ToString();
            }
            else
            {
                CommandName = "Set";
                Comment = mOldValue + " -> " + mNewValue;
            }

            // This method also replaces the name set by InitializeCommandName, appending the
            // shared suffix to the verb chosen above.
            CommandName += " Physical Type's Precision";
        }

        #endregion
	}
}
