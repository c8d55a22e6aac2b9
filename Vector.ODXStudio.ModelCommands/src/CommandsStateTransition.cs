/*
 * Undoable commands that remove one or more state transitions from a collection, or add a single
 * one. Deletion keeps the list it was given and removes each entry that is a VStateTransition.
 * Undo adds them back in reverse order. Adding rejects a null transition, and its Undo removes
 * that same instance. Each command builds its comment in the constructor, and the deletion comment
 * names every listed transition.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region State Transition

    public class CmdDelStateTransition : Command
    {
        /// <summary>
        /// Held as VQualified; entries of other types are skipped when removing and re-adding,
        /// though the comment still names them.
        /// </summary>
        readonly List<VQualified> mStateTransitionList;
        readonly VStateTransitionCollection mStateTransitionCollection;

        public CmdDelStateTransition(VStateTransitionCollection iStateTransitionCollection, VStateTransition iStateTransition, ModelCategory iImpacts)
            : base(iStateTransitionCollection, iImpacts)
        {
            mStateTransitionCollection = iStateTransitionCollection;
            mStateTransitionList = new List<VQualified>();
            // The single-item constructor wraps the transition in a new list so that Execute and
            // Undo follow one path.
            mStateTransitionList.Add(iStateTransition);

            InitializeComment();
        }
        public CmdDelStateTransition(VStateTransitionCollection iStateTransitionCollection, List<VQualified> iStateTransitionList, ModelCategory iImpacts)
            : base(iStateTransitionCollection, iImpacts)
        {
            mStateTransitionCollection = iStateTransitionCollection;
            // The list is kept by reference, so changes the caller makes to it after construction
            // affect what Execute and Undo process.
            mStateTransitionList = iStateTransitionList;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mStateTransitionCollection == null)
                return false;

            if (mStateTransitionList == null)
                return false;

            for (int i = 0; i < mStateTransitionList.Count; ++i)
            {
                // The as-cast yields null for entries that are not transitions, and those are
                // skipped.
                VStateTransition var = mStateTransitionList[i] as VStateTransition;
                if (var != null)
                    mStateTransitionCollection.Remove(var);
            }

            return true;
        }
        public override bool Undo()
        {
            if (mStateTransitionCollection == null)
                return false;

            if (mStateTransitionList == null)
                return false;

            // Iterates from the last entry so that items return in reverse removal order.
            for (int i = mStateTransitionList.Count - 1; i >= 0; --i)
            {
                VStateTransition var = mStateTransitionList[i] as VStateTransition;
                if (var != null)
                    mStateTransitionCollection.Add(var);
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if (mStateTransitionList != null && mStateTransitionList.Count > 0)
            {
                // Example: a single transition T gives "StateTransition 'T'", and T1 and T2 give
                // "StateTransitions 'T1', 'T2'".
                if (mStateTransitionList.Count == 1)
                    Comment = "StateTransition '" + ModelHelpers.GetLongShortName(mStateTransitionList[0]) + "'";
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mStateTransitionList.Count; i++)
                    {
                        // An empty Comment means no name has been appended yet, so this item gets
                        // the plural prefix.
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "StateTransitions '" + ModelHelpers.GetLongShortName(mStateTransitionList[i]) + "'";
                        else
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mStateTransitionList[i]) + "'";
                    }
                }
            }
        }
    }

    public class CmdNewStateTransition : Command
    {
        private readonly VStateTransition mStateTransition;
        private readonly VStateTransitionCollection mStateTransitionCollection;

        public CmdNewStateTransition(VStateTransitionCollection iStateTransitionCollection, VStateTransition iStateTransition, ModelCategory iImpacts)
            : base(iStateTransitionCollection, iImpacts)
        {
            mStateTransitionCollection = iStateTransitionCollection;
            mStateTransition = iStateTransition;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mStateTransitionCollection == null)
                return false;

            // Null transition: Execute returns false and the collection is unchanged.
            if (mStateTransition == null)
                return false;

            mStateTransitionCollection.Add(mStateTransition);

            return true;
        }
        public override bool Undo()
        {
            if (mStateTransitionCollection == null)
                return false;

            mStateTransitionCollection.Remove(mStateTransition);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }
        public override void InitializeComment()
        {
            Comment = @"StateTransition";
        }
    }
    #endregion
}
