/*
 * Deletes ident values in one of two ways, chosen by the runtime type of the parent: a single
 * value held by an own ident, config record or data record is cleared by setting it to null, while
 * values in an ident value collection are removed one by one from the given list. Execute keeps
 * the cleared single value in mOldIdentValue, and Undo repeats the same type tests to put it back
 * or re-add the listed values. Undo therefore depends on Execute having run first for the
 * single-value cases. InitializeComment builds the undo text from the same fields.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VIdentValue"/>.
    /// </summary>
    public class CmdDelIdentValue : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VIdentValue"/>'s
        /// </summary>
        private readonly List<VOdxElement> mIdentValueList;

        /// <summary>
        /// To store the <see cref="VIdentValue"/> for restore.
        /// </summary>
        private VIdentValue mOldIdentValue;

        /// <summary>
        /// To store the parent element where the <see cref="VIdentValue"/> belongs to
        /// </summary>
        private readonly VOdxElement mParent;
        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelIdentValue constructor.
        /// </summary>
        /// <param name="iParent">The parent element where the <see cref="VIdentValue"/> belongs to</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelIdentValue(VOdxElement iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            // This constructor leaves mIdentValueList null, so it suits only the single-value
            // parents; with a collection parent, Execute and Undo return false.
            mParent = iParent;

            // Runs before Execute, so mOldIdentValue is still null here and a single-value comment
            // shows an empty name between the quotes.
            InitializeComment();
        }




        /// <summary>
        /// CmdDelIdentValue constructor.
        /// </summary>
        /// <param name="iOdxElement">The parent element where the <see cref="VIdentValue"/> belongs to</param>
        /// <param name="iIdentValueList">List of Idents to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelIdentValue(VOdxElement iOdxElement, List<VOdxElement> iIdentValueList, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mParent = iOdxElement;

            // The caller's list is kept as is, not copied, and Undo walks the same list.
            mIdentValueList = iIdentValueList;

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
            if (mParent == null)
            {
                return false;
            }

            // The order of these type tests matters: the first match decides the branch, and Undo
            // must test in the same order to restore the same slot.
            if (mParent is VOwnIdent) //OwnIdent
            {
                // Keeps the current value, possibly null, so Undo can set it back.
                mOldIdentValue = (mParent as VOwnIdent).GetIdentValue();
                (mParent as VOwnIdent).SetIdentValue(null);
            }
            else if (mParent is VConfigRecord) //ConfigId
            {
                mOldIdentValue = (mParent as VConfigRecord).GetConfigId();
                (mParent as VConfigRecord).SetConfigId(null);
            }
            else if (mParent is VDataRecord) //DataId
            {
                mOldIdentValue = (mParent as VDataRecord).GetDataId();
                (mParent as VDataRecord).SetDataId(null);
            }
            else if (mParent is VIdentValueCollection) //Else Ident Values 
            {
                // Only the collection branch needs the list; the single-value branches ignore it.
                if (mIdentValueList == null) { return false; }

                // Remove all ident values
                for (int i = 0; i < mIdentValueList.Count; i++)
                {
                    VIdentValue lIdentValue = mIdentValueList[i] as VIdentValue;

                    // Entries that are not ident values are skipped silently, and the command
                    // still reports success.
                    if (lIdentValue != null)
                    {
                        (mParent as VIdentValueCollection).Remove(lIdentValue);
                    }
                }
            }
            else { return false; }

            // Reached for every handled parent type; an unknown type has already returned false.
            return true;
        }




        /// <summary>
        /// Undo the command execution.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Undo()
        {
            if (mParent == null) { return false; }

            // In the single-value branches, mOldIdentValue is only filled by a prior Execute;
            // without one, the slot is set to null.
            if (mParent is VOwnIdent) //OwnIdent
            {
                (mParent as VOwnIdent).SetIdentValue(mOldIdentValue);
            }
            else if (mParent is VConfigRecord) //ConfigId
            {
                (mParent as VConfigRecord).SetConfigId(mOldIdentValue);
            }
            else if (mParent is VDataRecord) //DataId
            {
                (mParent as VDataRecord).SetDataId(mOldIdentValue);
            }
            else if (mParent is VIdentValueCollection) //Lists
            {
                if (mIdentValueList == null) { return false; }

                // Walks the list from the end to the start, the reverse of the order Execute
                // removed them in.
                for (int i = mIdentValueList.Count - 1; i >= 0; --i)
                {
                    VIdentValue lIdentValue = mIdentValueList[i] as VIdentValue;

                    // Entries that are not ident values were never removed, so they are skipped
                    // here too.
                    if (lIdentValue != null)
                    {
                        (mParent as VIdentValueCollection).Add(lIdentValue);
                    }
                }
            }
            else { return false; }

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
            // The single-value branches and the final fallback use this name; it is empty until
            // Execute has stored an old value.
            string lBaseMemberShortName = (mOldIdentValue != null) ? mOldIdentValue.GetBaseMember() : string.Empty;
            if (mParent is VOwnIdent)
            {
                Comment = "Own Ident '" + lBaseMemberShortName + "'";
            }
            else if (mParent is VConfigRecord)
            {
                Comment = "Config Id '" + lBaseMemberShortName + "'";
            }
            else if (mParent is VDataRecord)
            {
                Comment = "Data Id '" + lBaseMemberShortName + "'";
            }
            else if (mParent is VIdentValueCollection)
            {
                if (mIdentValueList != null && mIdentValueList.Count > 0)
                {
                    // With one entry, the text is that entry's base member, e.g. 'X' gives "Ident
                    // Value 'X'".
                    if (mIdentValueList.Count == 1)
                    {
                        Comment = "Ident Value '" + (mIdentValueList[0] as VIdentValue).GetBaseMember() + "'";
                    }
                    else
                    {
                        // Resetting to empty makes the first loop pass write the prefix.
                        Comment = string.Empty;
                        for (int i = 0; i < mIdentValueList.Count; i++)
                        {
                            // Only the first entry gets the "Ident Value" prefix; later ones are
                            // appended with a comma. For base members A, B and C this gives "Ident
                            // Value 'A', 'B', 'C'".
                            if (string.IsNullOrEmpty(Comment))
                            {
                                Comment = "Ident Value '" + (mIdentValueList[i] as VIdentValue).GetBaseMember() + "'";
                            }
                            else
                            {
                                Comment = Comment + ", '" + (mIdentValueList[i] as VIdentValue).GetBaseMember() + "'";
                            }
                        }
                    }
                }
            }
            else
            {
                // Unknown parent types still get a comment, although Execute refuses them.
                Comment = "Ident Value '" + lBaseMemberShortName + "'";
            }
        }

        #endregion Methods
    }
}
