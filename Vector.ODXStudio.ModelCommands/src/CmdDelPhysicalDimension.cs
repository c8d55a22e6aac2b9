using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Command to delete a physical dimension
	/// </summary>
	public class CmdDelPhysicalDimension : Command
	{
		#region Global variables

		/// <summary>
		/// List with physical dimensions
		/// </summary>
		private readonly List<VQualified> mPhysicalDimensionList;

		/// <summary>
		/// Collection to which the physical dimension belongs
		/// </summary>
		private readonly VPhysicalDimensionCollection mPhysicalDimensionCollection;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for deleting a physical dimension from the specified collection
		/// </summary>
		/// <param name="iPhysicalDimensionCollection">Collection</param>
		/// <param name="iPhysicalDimension">Physical dimension</param>
        /// <param name="iImpacts">Model Impacts</param>
		public CmdDelPhysicalDimension(VPhysicalDimensionCollection iPhysicalDimensionCollection, VPhysicalDimension iPhysicalDimension, ModelCategory iImpacts)
            : base(iPhysicalDimensionCollection, iImpacts)
		{
			mPhysicalDimensionCollection = iPhysicalDimensionCollection;

			// Stored as VQualified so the comment can show names; Execute and Undo act only on
			// entries that are VPhysicalDimension.
			mPhysicalDimensionList = new List<VQualified> { iPhysicalDimension};

			InitializeComment();
		}

		/// <summary>
		/// Constructor for deleting a list of physical dimensions from the specified collection
		/// </summary>
        /// <param name="iPhysicalDimensionCollection">Collection</param>
		/// <param name="iPhysicalDimensionList">List with physical dimension</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelPhysicalDimension(VPhysicalDimensionCollection iPhysicalDimensionCollection, List<VQualified> iPhysicalDimensionList, ModelCategory iImpacts)
            : base(iPhysicalDimensionCollection, iImpacts)
		{
			mPhysicalDimensionCollection = iPhysicalDimensionCollection;
			// The caller's list is kept by reference, so later changes to it change what Execute
			// and Undo act on.
			mPhysicalDimensionList = iPhysicalDimensionList;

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
			if (mPhysicalDimensionCollection == null) return false;
			if (mPhysicalDimensionList == null) return false;

			// Delete physical dimensions
			for (int i = 0; i < mPhysicalDimensionList.Count; i++)
			{
                // Entries of any other type are skipped silently, and Execute still returns true.
                var cmp = mPhysicalDimensionList[i] as VPhysicalDimension;
                if (cmp != null)
                {
                    mPhysicalDimensionCollection.Remove(cmp);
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
			if (mPhysicalDimensionCollection == null) return false;
			if (mPhysicalDimensionList == null) return false;

			// Restore physical dimensions
			for (int i = (mPhysicalDimensionList.Count - 1); i >= 0; i--)
			{
                var cmp = mPhysicalDimensionList[i] as VPhysicalDimension;
                if (cmp != null)
                {
                    mPhysicalDimensionCollection.Add(cmp);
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
			if (mPhysicalDimensionList != null && mPhysicalDimensionList.Count > 0)
			{
				if (mPhysicalDimensionList.Count == 1)
				{
					Comment = "Physical Dimension '" + mPhysicalDimensionList[0].GetLongShortName() + "'";
				}
				else
				{
					Comment = string.Empty;
					for (int i = 0; i < mPhysicalDimensionList.Count; i++)
					{
						// The first name starts the "Physical Dimensions" prefix and later names
						// are added as ", 'name'", giving for example "Physical Dimensions 'A',
						// 'B'".
						if (string.IsNullOrEmpty(Comment))
						{
							Comment = "Physical Dimensions '" + mPhysicalDimensionList[i].GetLongShortName() + "'";
						}
						else
						{
							Comment = Comment + ", '" + mPhysicalDimensionList[i].GetLongShortName() + "'";
						}
					}
				}
			}
		}
		#endregion
	}
}
