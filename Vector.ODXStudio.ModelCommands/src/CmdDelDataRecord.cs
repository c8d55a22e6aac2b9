/*
 * Deletes one or several data records as one undoable command. Execute removes the listed records
 * in list order and Undo re-adds them in reverse. Entries that are not data records are skipped,
 * and a null collection or list makes both return false. The comment names the records via
 * ModelHelpers.GetLongShortName.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelDataRecord</c> requests the model engine to delete an existing Data Record.
	/// </summary>
	public class CmdDelDataRecord : Command
	{
		#region Fields

		/// <summary>
		/// Base-typed so a mixed selection is accepted; only data records survive the casts in the
		/// loops.
		/// </summary>
		private readonly List<VQualified> mDataRecordList;
		private readonly VDataRecordCollection mDataRecordCollection;

		#endregion

		#region Constructors

		public CmdDelDataRecord(VDataRecordCollection iDataRecordCollection, VDataRecord iDataRecord, ModelCategory iImpacts)
			: base(iDataRecordCollection, iImpacts)
		{
			mDataRecordCollection		= iDataRecordCollection;
			mDataRecordList				= new List<VQualified>();
			mDataRecordList.Add(iDataRecord);
			InitializeComment();
		}

		public CmdDelDataRecord(VDataRecordCollection iDataRecordCollection, List<VQualified> iDataRecordList, ModelCategory iImpacts)
			: base(iDataRecordCollection, iImpacts)
		{
			mDataRecordCollection	= iDataRecordCollection;
			// Stored by reference: later changes to the caller's list change what Execute and Undo
			// process.
			mDataRecordList			= iDataRecordList;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mDataRecordCollection == null)
				return false;

			if (mDataRecordList == null)
				return false;

			for (Int32 i = 0; i < mDataRecordList.Count; i++)
			{
				VDataRecord vDataRecord = mDataRecordList[i] as VDataRecord;
				if (vDataRecord == null)
					continue;
				mDataRecordCollection.Remove(vDataRecord);
			}

			return true;
		}

		public override Boolean Undo()
		{
			if (mDataRecordCollection == null)
				return false;

			if (mDataRecordList == null)
				return false;

			// Reverse of Execute: with [A, B, C], A, B, C are removed and C, B, A are added back.
			for (Int32 i = mDataRecordList.Count - 1; i >= 0; i--)
			{
				VDataRecord vDataRecord = mDataRecordList[i] as VDataRecord;
				if (vDataRecord == null)
					continue;
				mDataRecordCollection.Add(vDataRecord);
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			if (mDataRecordList != null)
			{
				if (mDataRecordList.Count > 0)
				{
					// A null or empty list leaves Comment untouched; one record gives the singular
					// form and more give the plural.
					if (mDataRecordList.Count == 1)
					{
						Comment = "Data Record '" + ModelHelpers.GetLongShortName(mDataRecordList[0]) + "'";
					}
					else
					{
						// Three records P, Q, R give "Data Records 'P', 'Q', 'R'".
						Comment = string.Empty;
						for (Int32 i = 0; i < mDataRecordList.Count; i++)
						{
							if (String.IsNullOrEmpty(Comment))
							{
								Comment = "Data Records '" + ModelHelpers.GetLongShortName(mDataRecordList[i]) + "'";
							}
							else
							{
								Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mDataRecordList[i]) + "'";
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
