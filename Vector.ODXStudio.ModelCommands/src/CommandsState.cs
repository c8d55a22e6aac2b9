/*
 * Undoable commands that add one state to a state collection, or remove one or more states from
 * it. Removal keeps the list it was given, and Undo re-adds the states in reverse order, skipping
 * entries that are not VState. Both commands build a readable comment in the constructor; for
 * deletion the comment lists the affected states by name.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region State
    public class CmdNewState : Command
    {
        private readonly VState mState;
        private readonly VStateCollection mStateCollection;

        public CmdNewState(VStateCollection iStateCollection, VState iState, ModelCategory iImpacts)
            : base(iStateCollection, iImpacts)
        {
            mStateCollection = iStateCollection;
            mState = iState;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mStateCollection == null)
                return false;

            // A null state is rejected, so Add is never called with null from here.
            if (mState == null)
                return false;

            mStateCollection.Add(mState);

            return true;
        }
        public override bool Undo()
        {
            if (mStateCollection == null)
                return false;

            // Removes the same instance that Execute added.
            mStateCollection.Remove(mState);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }
        public override void InitializeComment()
        {
            Comment = @"State";
        }
    }

    public class CmdDelState : Command
    {
        /// <summary>
        /// Typed as the common VQualified base; items that are not VState are ignored by Execute
        /// and Undo but are still counted and named in the comment.
        /// </summary>
        readonly List<VQualified> mStateList;
        readonly VStateCollection mStateCollection;

        public CmdDelState(VStateCollection iStateCollection, VState iState, ModelCategory iImpacts)
            : base(iStateCollection, iImpacts)
        {
            mStateCollection = iStateCollection;
            mStateList = new List<VQualified>();
            mStateList.Add(iState);

            InitializeComment();
        }
        public CmdDelState(VStateCollection iStateCollection, List<VQualified> iStateList, ModelCategory iImpacts)
            : base(iStateCollection, iImpacts)
        {
            mStateCollection = iStateCollection;
            // The caller's list is kept by reference, not copied, so changes made to it later
            // affect what Execute and Undo process.
            mStateList = iStateList;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mStateCollection == null)
                return false;

            if (mStateList == null)
                return false;

            for (int i = 0; i < mStateList.Count; ++i)
            {
                VState var = mStateList[i] as VState;
                if (var != null)
                    mStateCollection.Remove(var);
            }

            return true;
        }
        public override bool Undo()
        {
            if (mStateCollection == null)
                return false;

            if (mStateList == null)
                return false;

            // Reverse order re-adds the states opposite to the order in which they were removed.
            for (int i = mStateList.Count - 1; i >= 0; --i)
            {
                VState var = mStateList[i] as VState;
                if (var != null)
                    mStateCollection.Add(var);
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if (mStateList != null && mStateList.Count > 0)
            {
                // Example: one state A gives "State 'A'", and states A and B give "States 'A',
                // 'B'"; with a null or empty list Comment is left unassigned.
                if (mStateList.Count == 1)
                    Comment = "State '" + ModelHelpers.GetLongShortName(mStateList[0]) + "'";
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mStateList.Count; i++)
                    {
                        // An empty Comment marks the first item, which gets the plural prefix.
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "States '" + ModelHelpers.GetLongShortName(mStateList[i]) + "'";
                        else
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mStateList[i]) + "'";
                    }
                }
            }
        }
    }
    #endregion
}
