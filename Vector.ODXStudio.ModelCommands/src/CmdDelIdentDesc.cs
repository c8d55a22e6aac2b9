using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VIdentDesc"/>.
    /// </summary>
    public class CmdDelIdentDesc : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VIdentDesc"/> 's
        /// </summary>
        private readonly List<VOdxElement> mIdentDescList;

        /// <summary>
        /// To store the IdentDescCollection from which a <see cref="VIdentDesc"/> will be removed.
        /// </summary>
        private readonly VIdentDescCollection mIdentDescCollection;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelIdentDesc constructor.
        /// </summary>
        /// <param name="iIdentDescCollection">The IdentDesc collection from which to delete <see cref="VIdentDesc"/>.</param>
        /// <param name="iIdentDesc">The <see cref="VIdentDesc"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelIdentDesc(VIdentDescCollection iIdentDescCollection, VIdentDesc iIdentDesc, ModelCategory iImpacts)
            : base(iIdentDescCollection, iImpacts)
        {
            mIdentDescCollection = iIdentDescCollection;

            // A one-element list lets the single-item case share the loop code used for lists.
            mIdentDescList = new List<VOdxElement>();
            mIdentDescList.Add(iIdentDesc);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelIdentDesc constructor.
        /// </summary>
        /// <param name="iIdentDescCollection">The IdentDesc collection from which to delete <see cref="VIdentDesc"/>.</param>
        /// <param name="iIdentDescList">The <see cref="VIdentDesc"/> List to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelIdentDesc(VIdentDescCollection iIdentDescCollection, List<VOdxElement> iIdentDescList, ModelCategory iImpacts)
            : base(iIdentDescCollection, iImpacts)
        {
            mIdentDescCollection = iIdentDescCollection;

            // The caller's list is stored by reference, not copied.
            mIdentDescList = iIdentDescList;

            InitializeComment();
        }

        #endregion Constructions / Destruction

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Execute()
        {
            if (mIdentDescCollection == null) { return false; }
            if (mIdentDescList == null) { return false; }

            // Entries that are not of this type are skipped; Execute still returns true.
            for (int i = 0; i < mIdentDescList.Count; i++)
            {
                VIdentDesc lIdentDesc = (mIdentDescList[i] as VIdentDesc);
                if (lIdentDesc != null)
                {
                    mIdentDescCollection.Remove(lIdentDesc);
                }
            }

            return true;
        }




        /// <summary>
        /// Undo the command execution.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Undo()
        {
            if (mIdentDescCollection == null) { return false; }
            if (mIdentDescList == null) { return false; }

            // Items are re-added in reverse order with Add, so they end up at the end of the
            // collection rather than at their former positions.
            for (int i = mIdentDescList.Count - 1; i >= 0; --i)
            {
                VIdentDesc lIdentDesc = (mIdentDescList[i] as VIdentDesc);
                if (lIdentDesc != null)
                {
                    mIdentDescCollection.Add(lIdentDesc);
                }
            }

            return true;
        }




        /// <summary>
        /// Regenerate Command Name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }




        /// <summary>
        /// Regenerate Comment.
        /// </summary>
        public override void InitializeComment()
        {
            // The history text is the same for one item and for many; an empty or null list leaves
            // Comment unchanged.
            if (mIdentDescList != null && mIdentDescList.Count > 0)
            {
                if (mIdentDescList.Count == 1)
                {
                    Comment = "Ident Desc";
                }
                else
                {
                    Comment = "Ident Desc";
                }
            }
        }

        #endregion Methods
    }
}
