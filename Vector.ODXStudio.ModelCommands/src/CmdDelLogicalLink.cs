using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Command to delete a logical link
	/// </summary>
	public class CmdDelLogicalLink : Command
	{
		#region Global variables

		/// <summary>
		/// List with logical links
		/// </summary>
		private readonly List<VQualified> mLogicalLinkList;

		/// <summary>
		/// Collection to which the logical links belongs
		/// </summary>
		private readonly VLogicalLinkCollection mLogicalLinkCollection;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for deleting a logical link from the specified collection
		/// </summary>
		/// <param name="iLogicalLinkCollection">Collection</param>
		/// <param name="iLogicalLink">Logical link</param>
        /// <param name="iImpacts">Model Impacts</param>
		public CmdDelLogicalLink(VLogicalLinkCollection iLogicalLinkCollection, VLogicalLink iLogicalLink, ModelCategory iImpacts)
            : base(iLogicalLinkCollection, iImpacts)
		{
			mLogicalLinkCollection = iLogicalLinkCollection;

			// Stored as VQualified so the comment can use GetLongShortName; Execute and Undo act
			// only on entries that are VLogicalLink.
			mLogicalLinkList = new List<VQualified> {iLogicalLink};

			InitializeComment();
		}

		/// <summary>
		/// Constructor for deleting a list of logical links from the specified collection
		/// </summary>
		/// <param name="iLogicalLinkCollection">Collection</param>
		/// <param name="iLogicalLinkList">List with logical links</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelLogicalLink(VLogicalLinkCollection iLogicalLinkCollection, List<VQualified> iLogicalLinkList, ModelCategory iImpacts)
            : base(iLogicalLinkCollection, iImpacts)
		{
			mLogicalLinkCollection = iLogicalLinkCollection;
			// The caller's list is kept by reference, so later changes to it change what Execute
			// and Undo act on.
			mLogicalLinkList = iLogicalLinkList;

			InitializeComment();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Execute command
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			if (mLogicalLinkCollection == null) return false;
			if (mLogicalLinkList == null) return false;

			// Delete logical links
			for (int i = 0; i < mLogicalLinkList.Count; i++)
			{
                // Entries that are not VLogicalLink are skipped silently, and the command still
                // returns true.
                var logicalLink = mLogicalLinkList[i] as VLogicalLink;
				if (logicalLink != null)
				{
					mLogicalLinkCollection.Remove(logicalLink);
				}
			}
			return true;
		}

		/// <summary>
		/// Undo command
		/// </summary>
		/// <returns></returns>
		public override bool Undo()
		{
			if (mLogicalLinkCollection == null) return false;
			if (mLogicalLinkList == null) return false;

			// Restore logical links
			for (int i = (mLogicalLinkList.Count - 1); i >= 0; i--)
			{
                var logicalLink = mLogicalLinkList[i] as VLogicalLink;
				if (logicalLink != null)
				{
					mLogicalLinkCollection.Add(logicalLink);
				}
			}
			return true;
		}

		/// <summary>
		/// Initialize the CommandName property
		/// </summary>
		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		/// <summary>
		/// Initialize the command comment
		/// </summary>
		public override void InitializeComment()
		{
			if (mLogicalLinkList != null && mLogicalLinkList.Count > 0)
			{
				if (mLogicalLinkList.Count == 1)
				{
					// Only this branch and the loop below call GetLongShortName, so every entry in
					// the list has to be non-null.
					Comment = "Logical Link '" + mLogicalLinkList[0].GetLongShortName() + "'";
				}
				else
				{
					Comment = string.Empty;
					for (int i = 0; i < mLogicalLinkList.Count; i++)
					{
						// The first name starts the "Logical Links" prefix and later names are
						// added as ", 'name'". If the first name gives an empty result, the text
						// is still non-empty, because the prefix is part of it.
						if (string.IsNullOrEmpty(Comment))
						{
							Comment = "Logical Links '" + mLogicalLinkList[i].GetLongShortName() + "'";
						}
						else
						{
							Comment = Comment + ", '" + mLogicalLinkList[i].GetLongShortName() + "'";
						}
					}
				}
			}
		}

		#endregion
	}
}
