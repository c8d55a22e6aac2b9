using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using System.Collections;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes environment data links and records their indices, so undo can
	/// restore each one at its old position.
	/// </summary>
	public class CmdDelEnvDataLink : Command
	{
		private readonly List<VOdxElement> mEnvDataLinkList;
		private readonly VEnvDataLinkCollection mEnvDataLinkCollection;
		/// <summary>
		/// Maps each original index to its link, in ascending index order; it is filled by Execute
		/// and read by Undo.
		/// </summary>
		private SortedList mIndexSortedList;

		public CmdDelEnvDataLink(VEnvDataLinkCollection iEnvDataLinkCollection, VEnvDataLink iEnvDataLink, ModelCategory iImpacts)
			: base(iEnvDataLinkCollection, iImpacts)
		{
			mEnvDataLinkCollection = iEnvDataLinkCollection;

			// attribute initializing

			mEnvDataLinkList = new List<VOdxElement>();
			mEnvDataLinkList.Add(iEnvDataLink);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEnvDataLink class.
		/// </summary>
		/// <param name="iEnvDataLinkCollection">Collection the EnvDataLinks are deleted from.</param>
		/// <param name="iEnvDataLinkList">List of EnvDataLink to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEnvDataLink(VEnvDataLinkCollection iEnvDataLinkCollection, List<VOdxElement> iEnvDataLinkList, ModelCategory iImpacts)
			: base(iEnvDataLinkCollection, iImpacts)
		{
			mEnvDataLinkCollection = iEnvDataLinkCollection;
			mEnvDataLinkList = iEnvDataLinkList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Creates the index sorted list.
		/// </summary>
		/// <returns>Create the index sorted list succeeded.</returns>
		private bool CreateIndexSortedList()
		{
			if (mEnvDataLinkCollection == null)
			{
				return false;
			}

			if (mEnvDataLinkList == null)
			{
				return false;
			}

			if (mEnvDataLinkList.Count == 0)
			{
				return false;
			}

			mIndexSortedList = new SortedList();
			for (int i = 0; i < mEnvDataLinkList.Count; i++)
			{
				VEnvDataLink envDataLink = mEnvDataLinkList[i] as VEnvDataLink;
				if (envDataLink != null)
				{
					int index = mEnvDataLinkCollection.IndexOf(envDataLink);
					if (index > -1)
					{
						mIndexSortedList.Add(index, envDataLink);
					}
				}
			}

			// A mismatch means not every entry was found, so nothing is removed.
			if (mIndexSortedList.Count != mEnvDataLinkList.Count)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Execute the delete of the EnvDataLink
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEnvDataLinkCollection == null)
			{
				return false;
			}

			if (mEnvDataLinkList == null)
			{
				return false;
			}

			// Indices must be recorded before removals shift the remaining items.
			if (!CreateIndexSortedList())
			{
				return false;
			}

			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				VEnvDataLink envDataLink = mIndexSortedList.GetByIndex(i) as VEnvDataLink;
				if (envDataLink != null)
				{
					mEnvDataLinkCollection.Remove(envDataLink);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EnvDataLink
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEnvDataLinkCollection == null)
			{
				return false;
			}

			if (mEnvDataLinkList == null)
			{
				return false;
			}

			// Reinsertion in ascending index order makes each index valid again. For example,
			// after removing indices 0 and 2 from [a,b,c], a goes to 0 and then c to 2.
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				VEnvDataLink envDataLink = mIndexSortedList.GetByIndex(i) as VEnvDataLink;
				if (envDataLink != null)
				{
					int index;
					if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index))
					{
						return false;
					}

					if (index < 0)
					{
						return false;
					}

					// An index beyond Count falls back to appending instead of throwing.
					if (index > mEnvDataLinkCollection.Count())
					{
						mEnvDataLinkCollection.Add(envDataLink);
					}
					else
					{
						mEnvDataLinkCollection.Insert(index, envDataLink);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Initializes CommandName member variable.
		/// </summary>
		public override void InitializeCommandName()
		{
			this.CommandName = "Delete";
		}

		/// <summary>
		/// Initializes Comment member variable with default value.
		/// </summary>
		public override void InitializeComment()
		{
			if (mEnvDataLinkList != null && mEnvDataLinkList.Count > 0)
			{
				if (mEnvDataLinkList.Count == 1)
				{
					// The text states only the count, e.g. "2 Referenced EnvDatas".
					this.Comment = mEnvDataLinkList.Count + " Referenced EnvData";
				}
				else
				{
					this.Comment = mEnvDataLinkList.Count + " Referenced EnvDatas";
				}
			}
		}
	}
}
