/*
 * Deletes one or more flash classes from a collection as an undoable command and composes a text
 * naming them. Both constructors set the collection and a list of entries, then build the comment.
 * Execute removes every listed VFlashClass front to back, Undo adds them back back to front, and
 * each returns false only when the collection or list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFlashClass: Command
    {
        /// <summary>
        /// Typed as VQualified; entries that are not VFlashClass are passed over by both Execute
        /// and Undo.
        /// </summary>
        private readonly List<VQualified> mFlashClassList;
        private readonly VFlashClassCollection mFlashClassCollection;


        public CmdDelFlashClass(VFlashClassCollection iFlashClassCollection,
            VFlashClass iFlashClass,
            ModelCategory iImpacts)
            : base(iFlashClassCollection, iImpacts)
        {
            mFlashClassCollection = iFlashClassCollection;
            // The single flash class goes into a one-element list so all methods work on the list
            // alone.
            mFlashClassList = new List<VQualified> {iFlashClass};
            // Called last because it reads the list; if the list is null or empty Comment is not
            // set here.
            InitializeComment();
        }

        public CmdDelFlashClass(VFlashClassCollection iFlashClassCollection, List<VQualified> iFlashClassList, ModelCategory iImpacts) : base(iFlashClassCollection, iImpacts)
        {
            mFlashClassCollection = iFlashClassCollection;
            // The caller's list is kept by reference, so later changes to it alter what the
            // command removes and restores.
            mFlashClassList = iFlashClassList;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFlashClassCollection == null)
                return false;
            if (mFlashClassList == null)
                return false;
            // An empty list leaves the collection unchanged, yet the method returns true.
            for (int i = 0; i < mFlashClassList.Count; i++)
            {
                if (mFlashClassList[i] is VFlashClass)
                {
                    mFlashClassCollection.Remove((VFlashClass)mFlashClassList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFlashClassCollection == null)
                return false;
            if (mFlashClassList == null)
                return false;
            // Iterates from the last entry to the first, mirroring Execute.
            for (int i = mFlashClassList.Count - 1; i >= 0; i--)
            {
                if (mFlashClassList[i] is VFlashClass)
                {
                    mFlashClassCollection.Add((VFlashClass)mFlashClassList[i]);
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
            if (mFlashClassList != null && mFlashClassList.Count > 0)
            {
                if (mFlashClassList.Count == 1)
                {
                    // One entry named F gives "Flash Class 'F'".
                    Comment = "Flash Class '" + ModelHelpers.GetLongShortName(mFlashClassList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    // Two entries F and G give "Flash Classes 'F', 'G'"; Comment is reset to empty
                    // first so the first pass writes the prefix.
                    for (int i=0; i< mFlashClassList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "Flash Classes '" + ModelHelpers.GetLongShortName(mFlashClassList[i]) + "'";
                        else
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mFlashClassList[i]) + "'";
                    }
                }
            }
        }
    }

}
