/*
 * Deletes one or more expected idents from a collection as an undoable command and builds the text
 * shown for the deletion. Both constructors store the target collection and a list of entries,
 * then build the comment from that list. Execute removes each listed VExpectedIdent in list order,
 * and Undo adds the same entries back walking the list from its end. Both return false only when
 * the collection or the list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelExpectedIdent: Command
    {
        /// <summary>
        /// Entries are typed as VQualified, and both Execute and Undo act only on those that are
        /// VExpectedIdent, so other entries are skipped on both paths alike.
        /// </summary>
        private readonly List<VQualified> mExpectedIdentList;
        private readonly VExpectedIdentCollection mExpectedIdentCollection;


        public CmdDelExpectedIdent(VExpectedIdentCollection iExpectedIdentCollection,
            VExpectedIdent iExpectedIdent,
            ModelCategory iImpacts)
            : base(iExpectedIdentCollection, iImpacts)
        {
            mExpectedIdentCollection = iExpectedIdentCollection;
            // Wraps the single entry in a one-element list so this constructor shares Execute,
            // Undo and InitializeComment with the list constructor.
            mExpectedIdentList = new List<VQualified> {iExpectedIdent};
            // Runs after the fields are assigned because it reads the list; a null or empty list
            // leaves Comment unset here.
            InitializeComment();
        }

        public CmdDelExpectedIdent(VExpectedIdentCollection iExpectedIdentCollection, List<VQualified> iExpectedIdentList, ModelCategory iImpacts) : base(iExpectedIdentCollection, iImpacts)
        {
            mExpectedIdentCollection = iExpectedIdentCollection;
            // Keeps the caller's list itself rather than a copy, so later changes the caller makes
            // to it change what Execute and Undo act on.
            mExpectedIdentList = iExpectedIdentList;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mExpectedIdentCollection == null)
                return false;
            if (mExpectedIdentList == null)
                return false;
            // An empty list removes nothing, and Execute still returns true.
            for (int i = 0; i < mExpectedIdentList.Count; i++)
            {
                if (mExpectedIdentList[i] is VExpectedIdent)
                {
                    mExpectedIdentCollection.Remove((VExpectedIdent)mExpectedIdentList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mExpectedIdentCollection == null)
                return false;
            if (mExpectedIdentList == null)
                return false;
            // Walks backward, the reverse of the order Execute removed in.
            for (int i = mExpectedIdentList.Count - 1; i >= 0; i--)
            {
                if (mExpectedIdentList[i] is VExpectedIdent)
                {
                    mExpectedIdentCollection.Add((VExpectedIdent)mExpectedIdentList[i]);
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
            if (mExpectedIdentList != null && mExpectedIdentList.Count > 0)
            {
                if (mExpectedIdentList.Count == 1)
                {
                    Comment = "Expected Ident '" + ModelHelpers.GetLongShortName(mExpectedIdentList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    // Example: names A and B give "Expected Idents 'A', 'B'"; only the first pass
                    // sees the reset empty Comment and writes the plural prefix, and later passes
                    // append.
                    for (int i=0; i< mExpectedIdentList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "Expected Idents '" + ModelHelpers.GetLongShortName(mExpectedIdentList[i]) + "'";
                        else
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mExpectedIdentList[i]) + "'";
                    }
                }
            }
        }
    }

}
