/*
 * Deletes one or more company revision info elements as a single undoable command. Both
 * constructors end up with a list of elements. Execute walks it front to back removing each one,
 * and Undo walks it back to front adding each one again, so the two steps mirror each other.
 * Entries that are not company revision info objects are skipped in both directions, and a null
 * collection or list makes either step return false.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelCompanyRevisionInfo</c> requests the model engine to delete an existing Company Revision Info.
	/// </summary>
	public class CmdDelCompanyRevisionInfo : Command
	{
		#region Fields

		/// <summary>
		/// Typed as the base element type so the list constructor can take a mixed selection; the
		/// loops filter by casting.
		/// </summary>
		private readonly List<VOdxElement>					mCompanyRevisionInfoList;
		private readonly VCompanyRevisionInfoCollection	mCompanyRevisionInfoCollection;

		#endregion

		#region Constructors

		public CmdDelCompanyRevisionInfo(VCompanyRevisionInfoCollection iCompanyRevisionInfoCollection, VCompanyRevisionInfo iCompanyRevisionInfo, ModelCategory iImpacts)
			: base(iCompanyRevisionInfoCollection, iImpacts)
		{
			mCompanyRevisionInfoCollection	= iCompanyRevisionInfoCollection;
			mCompanyRevisionInfoList		= new List<VOdxElement>();
			mCompanyRevisionInfoList.Add(iCompanyRevisionInfo);
			InitializeComment();
		}

		public CmdDelCompanyRevisionInfo(VCompanyRevisionInfoCollection iCompanyRevisionInfoCollection, List<VOdxElement> iCompanyRevisionInfoList, ModelCategory iImpacts)
			: base(iCompanyRevisionInfoCollection, iImpacts)
		{
			mCompanyRevisionInfoCollection	= iCompanyRevisionInfoCollection;
			// The caller's list is stored by reference, not copied, so changing it afterwards
			// changes what Execute and Undo act on.
			mCompanyRevisionInfoList		= iCompanyRevisionInfoList;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mCompanyRevisionInfoCollection == null)
				return false;

			if (mCompanyRevisionInfoList == null)
				return false;

			for (Int32 i = 0; i < mCompanyRevisionInfoList.Count; i++)
			{
				VCompanyRevisionInfo vCompanyRevisionInfo = mCompanyRevisionInfoList[i] as VCompanyRevisionInfo;
				if (vCompanyRevisionInfo == null)
					continue;
				mCompanyRevisionInfoCollection.Remove(vCompanyRevisionInfo);
			}

			return true;
		}

		public override Boolean Undo()
		{
			if (mCompanyRevisionInfoCollection == null)
				return false;

			if (mCompanyRevisionInfoList == null)
				return false;

			// Reverse order: for [A, B, C], Execute removed A, B, C and Undo adds C, B, A.
			for (Int32 i = mCompanyRevisionInfoList.Count - 1; i >= 0; i--)
			{
				VCompanyRevisionInfo vCompanyRevisionInfo = mCompanyRevisionInfoList[i] as VCompanyRevisionInfo;
				if (vCompanyRevisionInfo == null)
					continue;
				mCompanyRevisionInfoCollection.Add(vCompanyRevisionInfo);
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			// A null or empty list leaves Comment unset; one element gives the singular text and
			// two or more give the plural.
			if (mCompanyRevisionInfoList != null)
			{
				if (mCompanyRevisionInfoList.Count > 0)
				{
					if (mCompanyRevisionInfoList.Count == 1)
					{
						Comment = "Company Revision Info";
					}
					else
					{
						Comment = "Company Revision Info elements";
					}
				}
			}
		}

		#endregion
	}
}
