/*
 * Deletes one or more state transition references from their collection as an undoable command.
 * Each constructor stores the collection and an element list, then builds a count-based Comment
 * from that list. Execute removes each entry that is a VStateTransitionRef. Undo adds those
 * entries back in reverse list order. A null collection or null list makes either method return
 * false and do nothing.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelStateTransitionRef.
    /// </summary>
    public class CmdDelStateTransitionRef
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelStateTransitionRef(VStateTransitionRefCollection iStateTransitionRefCollection, VStateTransitionRef iStateTransitionRef, ModelCategory iImpacts)
            : base(iStateTransitionRefCollection, iImpacts)
        {
            // The single reference is wrapped in a new list so the rest of the class only ever
            // deals with a list.
            mStateTransitionRefCollection = iStateTransitionRefCollection;
            mStateTransitionRefList = new List<VOdxElement>();
            mStateTransitionRefList.Add(iStateTransitionRef);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelStateTransitionRef(VStateTransitionRefCollection iStateTransitionRefCollection, List<VOdxElement> iStateTransitionRefList, ModelCategory iImpacts)
            : base(iStateTransitionRefCollection, iImpacts)
        {
            mStateTransitionRefCollection = iStateTransitionRefCollection;
            // The list is stored as given, not copied, so later edits to it by the caller change
            // what Execute and Undo act on.
            mStateTransitionRefList = iStateTransitionRefList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mStateTransitionRefCollection == null)
                return false;
            if (mStateTransitionRefList == null)
                return false;
            for (int i = 0; i < mStateTransitionRefList.Count; i++)
            {
                // Entries that are not VStateTransitionRef cast to null and are skipped silently,
                // so the method still reports true.
                VStateTransitionRef tmpStateTransitionRef = mStateTransitionRefList[i] as VStateTransitionRef;
                if (tmpStateTransitionRef != null)
                {
                    mStateTransitionRefCollection.Remove(tmpStateTransitionRef);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mStateTransitionRefCollection == null)
                return false;
            if (mStateTransitionRefList == null)
                return false;
            // The loop runs from the last entry back to the first, mirroring Execute's forward
            // removal.
            for (int i = mStateTransitionRefList.Count - 1; i >= 0; i--)
            {
                VStateTransitionRef tmpStateTransitionRef = mStateTransitionRefList[i] as VStateTransitionRef;
                if (tmpStateTransitionRef != null)
                {
                    mStateTransitionRefCollection.Add(tmpStateTransitionRef);
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment unassigned.
            if ((mStateTransitionRefList != null) && (mStateTransitionRefList.Count > 0))
            {
                if (mStateTransitionRefList.Count == 1)
                {
                    Comment = "1 Referenced StateTransition";
                }
                else
                {
                    // The count includes every list entry, even ones Execute skips for having the
                    // wrong type; e.g. three entries give "3 Referenced StateTransitions".
                    Comment = mStateTransitionRefList.Count + " Referenced StateTransitions";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VOdxElement> mStateTransitionRefList;

        private readonly VStateTransitionRefCollection mStateTransitionRefCollection;

        #endregion
    }
}
