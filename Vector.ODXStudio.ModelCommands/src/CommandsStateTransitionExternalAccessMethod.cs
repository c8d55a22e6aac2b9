/*
 * Two undoable commands: one replaces the external access method of a state transition, the other
 * changes the method text inside an external access method. Each saves the current value in
 * Execute before writing the new one, then rebuilds its comment. Undo writes the saved value back.
 * The first command only acts when its element is a VStateTransition. The second stores a null or
 * empty new text as an empty string.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region ExternalAccessMethod
    public class CmdSetExternalAccessMethod : Command
    {
        /// <summary>
        /// Filled in Execute; may be null when the transition had no access method.
        /// </summary>
        VExternalAccessMethod mOldExternalAccessMethod;
        private readonly VExternalAccessMethod mNewExternalAccessMethod;
        private readonly VOdxElement mParent;

        public CmdSetExternalAccessMethod(VOdxElement iParent, VExternalAccessMethod iNewExternalAccessMethod, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewExternalAccessMethod = iNewExternalAccessMethod;
        }

        public override bool Execute()
        {
            if (mParent is VStateTransition)
            {
                // Saved before the write so that Undo and the comment see the method that was
                // replaced.
                mOldExternalAccessMethod = ((VStateTransition)mParent).GetExternalAccessMethod();
                ((VStateTransition)mParent).SetExternalAccessMethod(mNewExternalAccessMethod);
            }
            else
                return false;

            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            if (mParent is VStateTransition)
                ((VStateTransition)mParent).SetExternalAccessMethod(mOldExternalAccessMethod);
            else
                return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            // Only a VStateTransition parent gets the specific name; any other parent gets the
            // general one.
            if (mParent is VStateTransition)
                CommandName = "Setting of State Transition's ExternalAccessMethod";
            else
                CommandName = "Setting of ExternalAccessMethod";
        }
        public override void InitializeComment()
        {
            // A null new method is shown as a deletion; otherwise the comment is "old -> new"
            // using short names, with the old side blank when there was none, for example " ->
            // M1".
            if (mNewExternalAccessMethod == null)
                Comment = "Delete ExternalAccessMethod";
            else
            {
                Comment = string.Empty;
                if (mOldExternalAccessMethod != null) Comment += mOldExternalAccessMethod.GetShortName();
                Comment += " -> ";
                Comment += mNewExternalAccessMethod.GetShortName();
            }
        }
    }
    #endregion
    #region Method
    public class CmdSetMethod : Command
    {
        string mOldMethod;
        private readonly string mNewMethod;
        private readonly VExternalAccessMethod mExternalAccessMethod;

        public CmdSetMethod(VExternalAccessMethod iExternalAccessMethod, string iNewMethod, ModelCategory iImpacts)
            : base(iExternalAccessMethod, iImpacts)
        {
            mExternalAccessMethod = iExternalAccessMethod;

            // Null or empty input becomes string.Empty, so this command never passes null to
            // SetMethod on Execute.
            mNewMethod = !String.IsNullOrEmpty(iNewMethod) ? iNewMethod : string.Empty;
        }

        public override bool Execute()
        {
            if (mExternalAccessMethod == null)
                return false;

            // The old text is recorded before the change; Undo writes it back even if it is null.
            mOldMethod = mExternalAccessMethod.GetMethod();
            mExternalAccessMethod.SetMethod(mNewMethod);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mExternalAccessMethod == null)
                return false;

            mExternalAccessMethod.SetMethod(mOldMethod);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of ExternalAccessMethod's Method";
        }
        public override void InitializeComment()
        {
            // Either side is left blank when it is null or empty, for example "a -> " when the
            // text a is cleared.
            Comment = string.Empty;
            if (!String.IsNullOrEmpty(mOldMethod)) Comment += mOldMethod;
            Comment += " -> ";
            if (!String.IsNullOrEmpty(mNewMethod)) Comment += mNewMethod;
        }
    }
    #endregion
}
