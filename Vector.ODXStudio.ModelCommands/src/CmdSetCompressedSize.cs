/*
 * Undoably sets or clears the compressed size of a checksum or a segment. The first constructor
 * stores a value to set, and the second marks the command as a clear. Execute records whether a
 * size was present and what it was, applies the change, and then builds the display name and text.
 * Undo replays the recorded state. Any other element kind makes both calls return false without
 * change.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetCompressedSize : Command
	{
		// attributes //

		private uint mOldValue;
		private readonly uint mNewValue;
		/// <summary>
		/// True when the command clears the size instead of setting mNewValue; in that case
		/// mNewValue stays 0.
		/// </summary>
		private readonly bool mNewEmptyValue;
		private bool mOldEmptyValue;
		private readonly VOdxElement mParent = null;

		// constructors //

		public CmdSetCompressedSize(VOdxElement iParent, uint iNewCompressedSize, ModelCategory iImpacts) :
			base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewValue = iNewCompressedSize;
			mNewEmptyValue = false;
		}

		public CmdSetCompressedSize(VOdxElement iOdxElement, ModelCategory iImpacts) :
			base(iOdxElement, iImpacts)
		{
			mParent = iOdxElement;
			mNewEmptyValue = true;
		}

		// methods //

		public override bool Execute()
		{
			var check = mParent as VChecksum;
			if (check != null)
			{
				// The old presence and value must be read before the change, because both Undo and
				// the comment depend on them.
				mOldEmptyValue = !check.HasCompressedSize();
				mOldValue = check.GetCompressedSize();
				if (!mNewEmptyValue)
				{
					check.SetCompressedSize(mNewValue);
				}
				else
				{
					check.ResetCompressedSize();
				}
			}
			else
			{
				var segment = mParent as VSegment;
				if (segment != null)
				{
					mOldEmptyValue = !segment.HasCompressedSize();
					mOldValue = segment.GetCompressedSize();
					if (!mNewEmptyValue)
					{
						segment.SetCompressedSize(mNewValue);
					}
					else
					{
						segment.ResetCompressedSize();
					}
				}
				else
					return false;
			}

			InitializeComment();

			return true;
		}

		public override bool Undo()
		{
			var check = mParent as VChecksum;
			if (check != null)
			{
				// Restores a value only if one was present before Execute; otherwise it clears the
				// size again.
				if (!mOldEmptyValue)
				{
					check.SetCompressedSize(mOldValue);
				}
				else
				{
					check.ResetCompressedSize();
				}
			}
			else
			{
				var segment = mParent as VSegment;
				if (segment != null)
				{
					if (!mOldEmptyValue)
					{
						segment.SetCompressedSize(mOldValue);
					}
					else
					{
						segment.ResetCompressedSize();
					}
				}
				else
					return false;
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Setting of a Compressed Size";
		}

		public override void InitializeComment()
		{
			// Old emptiness is checked first, so clearing a size that was already empty is
			// labelled "New" with text "0". Example: old 5 and new 8 on a checksum give "Set
			// Checksum's Compressed Size" with "5 -> 8".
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

			if (mParent is VChecksum)
			{
				CommandName += " Checksum's";
			}
			else if (mParent is VSegment)
			{
				CommandName += " Segment's";
			}
			CommandName += " Compressed Size";
		}
	}
}
