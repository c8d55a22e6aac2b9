/*
 * Deletes compu scales from their collection as an undoable command and reinserts them at their
 * former positions on undo. Before removing anything, Execute records each scale's current index
 * as the key of a SortedList. Undo then walks that list in ascending key order and inserts each
 * scale at its key. The sorted list is the only state shared by the two, so Undo depends on a
 * prior successful Execute.
 */
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelCompuScale : Command
	{
		#region constructor
		public CmdDelCompuScale(VCompuScaleCollection iCompuScaleCollection, VCompuScale iCompuScale, ModelCategory iImpacts)
			: base(iCompuScaleCollection, iImpacts)
		{
			mCompuScaleCollection = iCompuScaleCollection;
			// A single scale is wrapped in a list so the rest of the class handles one and many
			// scales alike.
			mCompuScaleList = new List<VOdxElement>();
			mCompuScaleList.Add(iCompuScale);
			InitializeComment();
		}

		public CmdDelCompuScale(VCompuScaleCollection iCompuScaleCollection, List<VOdxElement> iCompuScaleList, ModelCategory iImpacts)
			: base(iCompuScaleCollection, iImpacts)
		{
			mCompuScaleCollection = iCompuScaleCollection;
			// The caller's list reference is stored without copying.
			mCompuScaleList = iCompuScaleList;
			InitializeComment();
		}
		#endregion

		#region members

		private readonly List<VOdxElement> mCompuScaleList;

		private readonly VCompuScaleCollection mCompuScaleCollection;
		/// <summary>
		/// Maps index before deletion to the scale; filled by CreateIndexSortedList during Execute
		/// and consumed by Undo.
		/// </summary>
		private SortedList mIndexSortedList;
		#endregion

		#region methods
		/// <summary>
		/// Fails on a null collection or a null or empty list, and whenever an entry is not a
		/// VCompuScale or has no index, since the recorded count then falls short of the list
		/// count. The same scale listed twice yields a duplicate key, on which SortedList.Add
		/// throws ArgumentException.
		/// </summary>
		private bool CreateIndexSortedList()
		{
			if (mCompuScaleCollection == null)
			{
				return false;
			}
			if (mCompuScaleList == null)
			{
				return false;
			}
			if (mCompuScaleList.Count == 0)
			{
				return false;
			}
			mIndexSortedList = new SortedList();
			for (int i = 0; i < mCompuScaleList.Count; i++)
			{
				var compuScale = mCompuScaleList[i] as VCompuScale;
				if (compuScale != null)
				{
					int indexNumber = mCompuScaleCollection.IndexOf(compuScale);
					if (indexNumber > -1)
					{
						mIndexSortedList.Add(indexNumber, compuScale);
					}
				}
			}
			if (mIndexSortedList.Count != mCompuScaleList.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region Command overrides
		/// <summary>
		/// Execute the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Execute()
		{
			if (mCompuScaleCollection == null)
			{
				return false;
			}
			if (mCompuScaleList == null)
			{
				return false;
			}
			// The indices have to be taken before the first Remove, because removing a scale
			// shifts every later index down by one.
			if (!CreateIndexSortedList())
			{
				return false;
			}
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				var compuScale = mIndexSortedList.GetByIndex(i) as VCompuScale;
				if (compuScale != null)
				{
					mCompuScaleCollection.Remove(compuScale);
				}
			}
			return true;
		}

		/// <summary>
		/// Undo the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Undo()
		{
			if (mCompuScaleCollection == null)
			{
				return false;
			}
			if (mCompuScaleList == null)
			{
				return false;
			}
			// Ascending inserts rebuild the old order: scales at 0 and 2 from P,Q,R,S leave Q,S; P
			// at 0 gives P,Q,S, then R at 2 gives P,Q,R,S.
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				var compuScale = mIndexSortedList.GetByIndex(i) as VCompuScale;
				if (compuScale != null)
				{
					int indexNumber;
					// Keys come back as object, so the boxed int is parsed back from its string
					// form.
					if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out indexNumber))
					{
						return false;
					}
					if (indexNumber < 0)
					{
						return false;
					}
					// If the collection is now shorter than the stored index, the scale is
					// appended instead; an index equal to Count still uses Insert.
					if (indexNumber > mCompuScaleCollection.Count())
					{
						mCompuScaleCollection.Add(compuScale);
					}
					else
					{
						mCompuScaleCollection.Insert(indexNumber, compuScale);
					}

				}
			}
			return true;
		}

		/// <summary>
		/// Initialize the command name. 
		/// Pattern: "Action"
		/// </summary>
		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		/// <summary>
		/// Initialize the command comment. 
		/// Pattern: "Object"
		/// </summary>
		public override void InitializeComment()
		{
			// One "(s)" form covers singular and plural; two scales give "2 CompuScale(s)".
			if ((mCompuScaleList != null) && (mCompuScaleList.Count > 0))
			{

				Comment = mCompuScaleList.Count + " CompuScale(s)";
			}
		}

		#endregion

	}
}
