/*
 * Deletes one or more VProtStack entries from a VProtStackCollection as an undoable command, with
 * a Comment that gives only their count. The constructors set the list and compute Comment.
 * Execute removes each entry, and Undo adds them back walking the list backwards.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelProtStack : Command
    {
        /// <summary>
        /// Entries that are not VProtStack are ignored by Execute and Undo.
        /// </summary>
        readonly List<VODXToolset.ODX220Model.VQualified> mProtStackList;
        readonly VODXToolset.ODX220Model.VProtStackCollection mProtStackCollection;

        /// <summary>
        /// Wraps the single item in a list so the rest of the class treats one item and many items
        /// alike.
        /// </summary>
        public CmdDelProtStack(VODXToolset.ODX220Model.VProtStackCollection iProtStackCollection,
                                      VODXToolset.ODX220Model.VProtStack iProtStack,
                                      ModelCategory iImpacts)
            : base(iProtStackCollection, iImpacts)
        {
            mProtStackCollection = iProtStackCollection;

            mProtStackList = new List<VODXToolset.ODX220Model.VQualified>
                                           {
                                               iProtStack
                                           };
            InitializeComment();
        }

        /// <summary>
        /// Holds the caller's list itself; it is not copied, so later edits to it affect Execute
        /// and Undo.
        /// </summary>
        public CmdDelProtStack(VODXToolset.ODX220Model.VProtStackCollection iProtStackCollection,
                                      List<VODXToolset.ODX220Model.VQualified> iProtStackList,
                                      ModelCategory iImpacts)
            : base(iProtStackCollection, iImpacts)
        {
            mProtStackCollection = iProtStackCollection;
            mProtStackList = iProtStackList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // A null collection or list makes the method report false and leave the model
            // unchanged.
            if (mProtStackCollection == null)
            {
                return false;
            }
            if (mProtStackList == null)
            {
                return false;
            }

            for (int i = 0; i < mProtStackList.Count; i++)
            {
                // The as cast returns null for any other element type, so such entries are
                // skipped.
                VODXToolset.ODX220Model.VProtStack lProtStack = mProtStackList[i] as VODXToolset.ODX220Model.VProtStack;
                if (lProtStack != null)
                {
                    mProtStackCollection.Remove(lProtStack);                    
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mProtStackCollection == null)
            {
                return false;
            }
            if (mProtStackList == null)
            {
                return false;
            }

            // Runs in the reverse of Execute's order. Add decides where each entry goes, because
            // no index was stored.
            for (int i = mProtStackList.Count - 1; i >= 0; i--)
            {
                VODXToolset.ODX220Model.VProtStack lProtStack = mProtStackList[i] as VODXToolset.ODX220Model.VProtStack;
                if (lProtStack != null)
                {
                    mProtStackCollection.Add(lProtStack);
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
            // Example: two entries give "2 ProtStacks" and one gives "1 ProtStack". A null or
            // empty list sets nothing.
            if ((mProtStackList != null) && (mProtStackList.Count > 0))
            {
                if (mProtStackList.Count == 1)
                {
                    Comment = "1 ProtStack";
                }
                else
                {
                    Comment = mProtStackList.Count + " ProtStacks";
                }
            }
        }
        #endregion
    }
}
