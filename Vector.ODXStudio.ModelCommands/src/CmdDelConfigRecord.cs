/*
 * Deletes one or several config records as one undoable command. Execute removes the listed
 * records front to back and Undo re-adds them back to front. List entries that are not config
 * records are skipped, and a null collection or list returns false. The comment names the records
 * through ModelHelpers.GetLongShortName.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelConfigRecord</c> requests the model engine to delete an existing Config Record.
	/// </summary>
	public class CmdDelConfigRecord : Command
	{
		#region Fields

		/// <summary>
		/// Held as the qualified base type so a mixed selection can be passed in; the loops keep
		/// only config records.
		/// </summary>
		private readonly List<VQualified> mConfigRecordList;
		private readonly VConfigRecordCollection mConfigRecordCollection;

		#endregion

		#region Constructors

		public CmdDelConfigRecord(VConfigRecordCollection iConfigRecordCollection, VConfigRecord iConfigRecord, ModelCategory iImpacts)
			: base(iConfigRecordCollection, iImpacts)
		{
			mConfigRecordCollection		= iConfigRecordCollection;
			mConfigRecordList			= new List<VQualified>();
			mConfigRecordList.Add(iConfigRecord);
			InitializeComment();
		}

		public CmdDelConfigRecord(VConfigRecordCollection iConfigRecordCollection, List<VQualified> iConfigRecordList, ModelCategory iImpacts)
			: base(iConfigRecordCollection, iImpacts)
		{
			mConfigRecordCollection	= iConfigRecordCollection;
			// The caller's list is kept by reference, so later edits to it change what Execute and
			// Undo touch.
			mConfigRecordList		= iConfigRecordList;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mConfigRecordCollection == null)
				return false;

			if (mConfigRecordList == null)
				return false;

			for (Int32 i = 0; i < mConfigRecordList.Count; i++)
			{
				VConfigRecord vConfigRecord = mConfigRecordList[i] as VConfigRecord;
				if (vConfigRecord == null)
					continue;
				mConfigRecordCollection.Remove(vConfigRecord);
			}

			return true;
		}

		public override Boolean Undo()
		{
			if (mConfigRecordCollection == null)
				return false;

			if (mConfigRecordList == null)
				return false;

			// Undo runs in reverse: records A and B, removed as A then B, come back as B then A.
			for (Int32 i = mConfigRecordList.Count - 1; i >= 0; i--)
			{
				VConfigRecord vConfigRecord = mConfigRecordList[i] as VConfigRecord;
				if (vConfigRecord == null)
					continue;
				mConfigRecordCollection.Add(vConfigRecord);
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			if (mConfigRecordList != null)
			{
				if (mConfigRecordList.Count > 0)
				{
					if (mConfigRecordList.Count == 1)
					{
						Comment = "Config Record '" + ModelHelpers.GetLongShortName(mConfigRecordList[0]) + "'";
					}
					else
					{
						// Starting empty lets the first pass write the plural prefix and every
						// later pass append a separator, e.g. records X and Y give "Config Records
						// 'X', 'Y'".
						Comment = string.Empty;
						for (Int32 i = 0; i < mConfigRecordList.Count; i++)
						{
							if (String.IsNullOrEmpty(Comment))
							{
								Comment = "Config Records '" + ModelHelpers.GetLongShortName(mConfigRecordList[i]) + "'";
							}
							else
							{
								Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mConfigRecordList[i]) + "'";
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
