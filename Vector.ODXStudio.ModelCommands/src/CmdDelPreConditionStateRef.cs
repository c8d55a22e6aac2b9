/*
 * Deletes one or more precondition state references from their collection as an undoable command.
 * The constructors build mPreConditionStateRefList and compute a Comment that gives only a count.
 * Execute removes every listed VPreConditionStateRef, and Undo re-adds them in reverse order. Both
 * methods rely solely on the two readonly fields, which are fixed at construction.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelPreConditionStateRef : Command
    {
        /// <summary>
        /// Typed as VOdxElement; entries that are not VPreConditionStateRef are skipped on both
        /// removal and restore.
        /// </summary>
        readonly List<VOdxElement> mPreConditionStateRefList;
        readonly VPreConditionStateRefCollection mPreConditionStateRefCollection;

        /// <summary>
        /// Single-reference form: a one-item list lets Execute, Undo and InitializeComment share
        /// one code path.
        /// </summary>
        public CmdDelPreConditionStateRef(VPreConditionStateRefCollection iPreConditionStateRefCollection,
                                      VPreConditionStateRef iPreConditionStateRef,
                                      ModelCategory iImpacts)
            : base(iPreConditionStateRefCollection, iImpacts)
        {
            mPreConditionStateRefCollection = iPreConditionStateRefCollection;

            mPreConditionStateRefList = new List<VOdxElement>
                                           {
                                               iPreConditionStateRef
                                           };
            InitializeComment();
        }

        /// <summary>
        /// The list is kept by reference, not copied, so changes the caller makes to it later show
        /// up in Execute and Undo.
        /// </summary>
        public CmdDelPreConditionStateRef(VPreConditionStateRefCollection iPreConditionStateRefCollection,
                                      List<VOdxElement> iPreConditionStateRefList,
                                      ModelCategory iImpacts)
            : base(iPreConditionStateRefCollection, iImpacts)
        {
            mPreConditionStateRefCollection = iPreConditionStateRefCollection;
            mPreConditionStateRefList = iPreConditionStateRefList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Returns false without any change if the collection or the list is missing.
            if (mPreConditionStateRefCollection == null)
            {
                return false;
            }
            if (mPreConditionStateRefList == null)
            {
                return false;
            }

            for (int i = 0; i < mPreConditionStateRefList.Count; i++)
            {
                // The as cast gives null for entries of other types, and those entries are
                // ignored.
                VPreConditionStateRef lPreConditionStateRef = mPreConditionStateRefList[i] as VPreConditionStateRef;
                if (lPreConditionStateRef != null)
                {
                    mPreConditionStateRefCollection.Remove(lPreConditionStateRef);                    
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mPreConditionStateRefCollection == null)
            {
                return false;
            }
            if (mPreConditionStateRefList == null)
            {
                return false;
            }

            // Iterates in reverse, undoing Execute's removals from last to first. Positions are
            // not saved, so Add decides placement.
            for (int i = mPreConditionStateRefList.Count - 1; i >= 0; i--)
            {
                VPreConditionStateRef lPreConditionStateRef = mPreConditionStateRefList[i] as VPreConditionStateRef;
                if (lPreConditionStateRef != null)
                {
                    mPreConditionStateRefCollection.Add(lPreConditionStateRef);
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
            // The Comment gives only how many references there are, not their names: one gives "1
            // Referenced PreConditionState" and three give "3 Referenced PreConditionStates". A
            // null or empty list leaves Comment unset.
            if ((mPreConditionStateRefList != null) && (mPreConditionStateRefList.Count > 0))
            {
                if (mPreConditionStateRefList.Count == 1)
                {
                    Comment = "1 Referenced PreConditionState";
                }
                else
                {
                    Comment = mPreConditionStateRefList.Count + " Referenced PreConditionStates";
                }
            }
        }
        #endregion
    }
}
