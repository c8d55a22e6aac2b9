using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Command to delete an OUT param if link
	/// </summary>
	public class CmdDelOutParamIfLink : Command
	{
		#region Global variables

		/// <summary>
		/// List with OutParamIf elements
		/// </summary>
		private readonly List<VOdxElement> mOutParamIfLinkList;
		private readonly VOutParamIfLinkCollection mOutParamIfLinkCollection;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for deleting a OutParamIf link from the specified collection
		/// </summary>
		/// <param name="iOutParamIfLinkCollection">Collection</param>
		/// <param name="iOutParamIfLink">OUT-PARAM-IF link</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelOutParamIfLink(VOutParamIfLinkCollection iOutParamIfLinkCollection, VOutParamIfLink iOutParamIfLink, ModelCategory iImpacts)
            : base(iOutParamIfLinkCollection, iImpacts)
		{
			mOutParamIfLinkCollection = iOutParamIfLinkCollection;

			// The single element is wrapped in a list so Execute and Undo share one path; a null
			// element is wrapped and later skipped.
			mOutParamIfLinkList = new List<VOdxElement> {iOutParamIfLink};

			InitializeComment();
		}

		/// <summary>
		/// Constructor for deleting a list of OutParamIf from the specified collection
		/// </summary>
		/// <param name="iOutParamIfLinkCollection">Collection</param>
		/// <param name="iOutParamIfLinkList">List with OutParamIf</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelOutParamIfLink(VOutParamIfLinkCollection iOutParamIfLinkCollection, List<VOdxElement> iOutParamIfLinkList, ModelCategory iImpacts)
            : base(iOutParamIfLinkCollection, iImpacts)
		{
			mOutParamIfLinkCollection = iOutParamIfLinkCollection;
			// The caller's list is kept by reference, so later changes to it change what Execute
			// and Undo act on.
			mOutParamIfLinkList = iOutParamIfLinkList;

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
			if (mOutParamIfLinkCollection == null) return false;
			if (mOutParamIfLinkList == null) return false;

			// Delete OutParamIf
			for (int i = 0; i < mOutParamIfLinkList.Count; i++)
			{
                // Entries of any other type are skipped silently, and Execute still returns true.
                var cmp = mOutParamIfLinkList[i] as VOutParamIfLink;
				if (cmp != null)
				{
					mOutParamIfLinkCollection.Remove(cmp);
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
			if (mOutParamIfLinkCollection == null) return false;
			if (mOutParamIfLinkList == null) return false;

			// Restore OutParamIf
			for (int i = (mOutParamIfLinkList.Count - 1); i >= 0; i--)
			{
                var cmp = mOutParamIfLinkList[i] as VOutParamIfLink;
				if (cmp != null)
				{
					mOutParamIfLinkCollection.Add(cmp);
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
			// For a null or empty list, Comment keeps its previous value.
			if (mOutParamIfLinkList != null && mOutParamIfLinkList.Count > 0)
			{
				if (mOutParamIfLinkList.Count == 1)
				{
					Comment = "1 Referenced OutParamIf";
				}
				else
				{
					Comment = mOutParamIfLinkList.Count + " Referenced OutParamIf elements";
				}
			}
		}

		#endregion
	}
}
