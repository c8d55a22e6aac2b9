/*
 * Deletes one or more flash class links from a collection as an undoable command, labelling the
 * deletion by count. Both constructors record the collection and an element list and then set the
 * comment. Execute removes each listed VFlashClassLink in order, Undo re-adds them from the last
 * to the first, and each returns false only if the collection or list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFlashClassLink: Command
    {
        /// <summary>
        /// VOdxElement entries; only those that are VFlashClassLink are removed or restored.
        /// </summary>
        private readonly List<VOdxElement> mFlashClassLinkList;
        private readonly VFlashClassLinkCollection mFlashClassLinkCollection;


        public CmdDelFlashClassLink(VFlashClassLinkCollection iFlashClassLinkCollection,
            VFlashClassLink iFlashClassLink,
            ModelCategory iImpacts)
            : base(iFlashClassLinkCollection, iImpacts)
        {
            mFlashClassLinkCollection = iFlashClassLinkCollection;
            // A one-element list makes the single-link case follow the same list code.
            mFlashClassLinkList = new List<VOdxElement> {iFlashClassLink};
            InitializeComment();
        }

        public CmdDelFlashClassLink(VFlashClassLinkCollection iFlashClassLinkCollection, List<VOdxElement> iFlashClassLinkList, ModelCategory iImpacts) : base(iFlashClassLinkCollection, iImpacts)
        {
            mFlashClassLinkCollection = iFlashClassLinkCollection;
            // Stores the caller's list rather than a copy.
            mFlashClassLinkList = iFlashClassLinkList;
            // Follows the assignments because it reads the list count.
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFlashClassLinkCollection == null)
                return false;
            if (mFlashClassLinkList == null)
                return false;
            // With no entries nothing is removed and true is returned.
            for (int i = 0; i < mFlashClassLinkList.Count; i++)
            {
                if (mFlashClassLinkList[i] is VFlashClassLink)
                {
                    mFlashClassLinkCollection.Remove((VFlashClassLink)mFlashClassLinkList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFlashClassLinkCollection == null)
                return false;
            if (mFlashClassLinkList == null)
                return false;
            // Runs backward, the reverse of Execute's order.
            for (int i = mFlashClassLinkList.Count - 1; i >= 0; i--)
            {
                if (mFlashClassLinkList[i] is VFlashClassLink)
                {
                    mFlashClassLinkCollection.Add((VFlashClassLink)mFlashClassLinkList[i]);
                }
            }

            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if (mFlashClassLinkList != null && mFlashClassLinkList.Count > 0)
            {
                // The text counts entries and names none; a null or empty list leaves Comment
                // unset.
                if (mFlashClassLinkList.Count == 1)
                {
                    Comment = "1 Referenced Flash Class";
                }
                else
                {
                    // Three entries give "3 Referenced Flash Classes"; the count includes entries
                    // of any type, not only those Execute removes.
                    Comment = mFlashClassLinkList.Count + " " + "Referenced Flash Classes";
                }
            }
        }
    }

}
