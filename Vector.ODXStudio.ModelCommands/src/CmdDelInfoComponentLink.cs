using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VInfoComponentLink"/>.
    /// </summary>
    public class CmdDelInfoComponentLink : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VInfoComponentLink"/> 's
        /// </summary>
        private readonly List<VOdxElement> mInfoComponentLinkList;

        /// <summary>
        /// To store the InfoComponentLinkCollection from which a <see cref="VInfoComponentLink"/> will be removed.
        /// </summary>
        private readonly VInfoComponentLinkCollection mInfoComponentLinkCollection;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelInfoComponentLink constructor.
        /// </summary>
        /// <param name="iInfoComponentLinkCollection">The InfoComponentLink collection from which to delete <see cref="VInfoComponentLink"/>.</param>
        /// <param name="iInfoComponentLink">The <see cref="VInfoComponentLink"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInfoComponentLink(VInfoComponentLinkCollection iInfoComponentLinkCollection, VInfoComponentLink iInfoComponentLink, ModelCategory iImpacts)
            : base(iInfoComponentLinkCollection, iImpacts)
        {
            mInfoComponentLinkCollection = iInfoComponentLinkCollection;

            // A one-element list lets the single-item case share the loop code used for lists.
            mInfoComponentLinkList = new List<VOdxElement>();
            mInfoComponentLinkList.Add(iInfoComponentLink);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelInfoComponentLink constructor.
        /// </summary>
        /// <param name="iInfoComponentLinkCollection">The InfoComponentLink collection from which to delete <see cref="VInfoComponentLink"/>.</param>
        /// <param name="iInfoComponentLinkList">The <see cref="VInfoComponentLink"/> List to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInfoComponentLink(VInfoComponentLinkCollection iInfoComponentLinkCollection, List<VOdxElement> iInfoComponentLinkList, ModelCategory iImpacts)
            : base(iInfoComponentLinkCollection, iImpacts)
        {
            mInfoComponentLinkCollection = iInfoComponentLinkCollection;

            // The caller's list is stored by reference, not copied.
            mInfoComponentLinkList = iInfoComponentLinkList;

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
            if (mInfoComponentLinkCollection == null) { return false; }
            if (mInfoComponentLinkList == null) { return false; }

            // Entries that are not of this type are skipped; Execute still returns true.
            for (int i = 0; i < mInfoComponentLinkList.Count; i++)
            {
                VInfoComponentLink lInfoComponentLink = (mInfoComponentLinkList[i] as VInfoComponentLink);
                if (lInfoComponentLink != null)
                {
                    mInfoComponentLinkCollection.Remove(lInfoComponentLink);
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
            if (mInfoComponentLinkCollection == null) { return false; }
            if (mInfoComponentLinkList == null) { return false; }

            // Items are re-added in reverse order with Add, so they are appended rather than put
            // back at their former positions.
            for (int i = mInfoComponentLinkList.Count - 1; i >= 0; --i)
            {
                VInfoComponentLink lInfoComponentLink = (mInfoComponentLinkList[i] as VInfoComponentLink);
                if (lInfoComponentLink != null)
                {
                    mInfoComponentLinkCollection.Add(lInfoComponentLink);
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
            // Only the wording changes with the count; the number itself is not shown. An empty or
            // null list leaves Comment unchanged.
            if (mInfoComponentLinkList != null && mInfoComponentLinkList.Count > 0)
            {
                if (mInfoComponentLinkList.Count == 1)
                {
                    Comment = "Referenced Info Component";
                }
                else
                {
                    Comment = "Referenced Info Components";
                }
            }
        }

        #endregion Methods
    }
}
