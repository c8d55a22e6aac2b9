/*
 * Deletes one or more flashdata entries from a collection as an undoable command and composes a
 * text naming them. The constructors record the collection and a list of entries and then build
 * the comment. Execute removes each listed VFlashdata in list order, Undo puts them back from the
 * end of the list, and both return false only if the collection or list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFlashdata: Command
    {
        /// <summary>
        /// Stored as VQualified; entries that are not VFlashdata are ignored by both Execute and
        /// Undo.
        /// </summary>
        private readonly List<VQualified> mFlashdataList;
        private readonly VFlashdataCollection mFlashdataCollection;


        public CmdDelFlashdata(VFlashdataCollection iFlashdataCollection,
            VFlashdata iFlashdata,
            ModelCategory iImpacts)
            : base(iFlashdataCollection, iImpacts)
        {
            mFlashdataCollection = iFlashdataCollection;
            // A one-element list lets the single-item case reuse the list-based methods.
            mFlashdataList = new List<VQualified> {iFlashdata};
            // Placed after the assignments since it reads the list; with null or an empty list
            // Comment stays unset.
            InitializeComment();
        }

        public CmdDelFlashdata(VFlashdataCollection iFlashdataCollection, List<VQualified> iFlashdataList, ModelCategory iImpacts) : base(iFlashdataCollection, iImpacts)
        {
            mFlashdataCollection = iFlashdataCollection;
            // The list is held by reference, so changes the caller makes afterwards affect Execute
            // and Undo.
            mFlashdataList = iFlashdataList;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFlashdataCollection == null)
                return false;
            if (mFlashdataList == null)
                return false;
            // No entries means no removal, and the result is still true.
            for (int i = 0; i < mFlashdataList.Count; i++)
            {
                if (mFlashdataList[i] is VFlashdata)
                {
                    mFlashdataCollection.Remove((VFlashdata)mFlashdataList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFlashdataCollection == null)
                return false;
            if (mFlashdataList == null)
                return false;
            // Reverse order, undoing the removals last first.
            for (int i = mFlashdataList.Count - 1; i >= 0; i--)
            {
                if (mFlashdataList[i] is VFlashdata)
                {
                    mFlashdataCollection.Add((VFlashdata)mFlashdataList[i]);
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
            if (mFlashdataList != null && mFlashdataList.Count > 0)
            {
                if (mFlashdataList.Count == 1)
                {
                    // One entry named D gives "Flashdata 'D'".
                    Comment = "Flashdata '" + ModelHelpers.GetLongShortName(mFlashdataList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    // Entries D and E give "Flashdatas 'D', 'E'"; the empty check is true only on
                    // the first pass, which writes the prefix.
                    for (int i=0; i< mFlashdataList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "Flashdatas '" + ModelHelpers.GetLongShortName(mFlashdataList[i]) + "'";
                        else
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mFlashdataList[i]) + "'";
                    }
                }
            }
        }
    }

}
