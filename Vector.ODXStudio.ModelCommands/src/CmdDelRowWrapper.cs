/*
 * Deletes one or more rows from a VRowWrapperCollection as an undoable command. Items are held as
 * plain objects and cast to IRowWrapper in Execute, which removes them in list order, and in Undo,
 * which adds them back in reverse. The Comment gives only a count.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelRowWrapper : Command
    {
        /// <summary>
        /// Typed as object, so the list can hold anything; only entries that implement IRowWrapper
        /// are removed or restored.
        /// </summary>
        readonly List<object> mRowWrapperList;
        readonly VODXToolset.ODX220Model.VRowWrapperCollection mRowWrapperCollection;

        /// <summary>
        /// Wraps the single row wrapper in a one-item list.
        /// </summary>
        public CmdDelRowWrapper(VODXToolset.ODX220Model.VRowWrapperCollection iRowWrapperCollection,
                                      VODXToolset.ODX220Model.IRowWrapper iRowWrapper,
                                      ModelCategory iImpacts)
            : base(iRowWrapperCollection, iImpacts)
        {
            mRowWrapperCollection = iRowWrapperCollection;

            mRowWrapperList = new List<object>
                                           {
                                               iRowWrapper
                                           };
            InitializeComment();
        }

        /// <summary>
        /// Keeps a reference to the caller's list; it is not copied.
        /// </summary>
        public CmdDelRowWrapper(VODXToolset.ODX220Model.VRowWrapperCollection iRowWrapperCollection,
                                      List<object> iRowWrapperList,
                                      ModelCategory iImpacts)
            : base(iRowWrapperCollection, iImpacts)
        {
            mRowWrapperCollection = iRowWrapperCollection;
            mRowWrapperList = iRowWrapperList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // If either field is null, returns false without changing the collection.
            if (mRowWrapperCollection == null)
            {
                return false;
            }
            if (mRowWrapperList == null)
            {
                return false;
            }

            for (int i = 0; i < mRowWrapperList.Count; i++)
            {
                // Entries that do not implement IRowWrapper become null here and are skipped.
                VODXToolset.ODX220Model.IRowWrapper lRowWrapper = mRowWrapperList[i] as VODXToolset.ODX220Model.IRowWrapper;
                if (lRowWrapper != null)
                {
                    mRowWrapperCollection.Remove(lRowWrapper);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mRowWrapperCollection == null)
            {
                return false;
            }
            if (mRowWrapperList == null)
            {
                return false;
            }

            // Restores from last to first, reversing Execute. No index was kept, so Add places
            // each row.
            for (int i = mRowWrapperList.Count - 1; i >= 0; i--)
            {
                VODXToolset.ODX220Model.IRowWrapper lRowWrapper = mRowWrapperList[i] as VODXToolset.ODX220Model.IRowWrapper;
                if (lRowWrapper != null)
                {
                    mRowWrapperCollection.Add(lRowWrapper);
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
            if ((mRowWrapperList != null) && (mRowWrapperList.Count > 0))
            {
                // Uses the same text for one or many entries; for example, 3 entries give "3
                // RowWrapper(s)". The count includes every entry, even ones Execute would skip.
                Comment = mRowWrapperList.Count + " RowWrapper(s)";
            }
        }
        #endregion
    }
}
