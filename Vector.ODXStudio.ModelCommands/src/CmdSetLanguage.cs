/*
 * Sets, changes or removes the language of admin data as an undoable command. A null or empty
 * value means no language: Execute then calls ResetLanguage instead of SetLanguage, and Undo does
 * the same with the recorded old value. The command name and comment are chosen by whether the new
 * or old language is empty, so building the comment also refreshes the name.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of Language from <see cref="VAdminData"/>.
    /// </summary>
    public class CmdSetLanguage : Command
    {
        private string mOldLanguage;
        private readonly string mNewLanguage;
        private readonly VAdminData mParent;

    /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetLanguage"/>
        public CmdSetLanguage(VAdminData iParent, 
            string iNewLanguage,
            ModelCategory iImpacts) 
            : base(iParent, iImpacts) 
        {
            mParent = iParent;
            mNewLanguage = iNewLanguage;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // Recorded before any change so that Undo can tell whether to reset the language or
            // restore a value.
            mOldLanguage = mParent.GetLanguage();

            if (String.IsNullOrEmpty(mNewLanguage))
            {
                mParent.ResetLanguage();
            }
            else
            {
                mParent.SetLanguage(mNewLanguage);
            }

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (String.IsNullOrEmpty(mOldLanguage))
            {
                mParent.ResetLanguage();
            }
            else
            {
                mParent.SetLanguage(mOldLanguage);
            }

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            // Deleting is tested first, so when both the old and new languages are empty the name
            // is still "Delete Language".
            if (String.IsNullOrEmpty(mNewLanguage))
            {
                CommandName = "Delete Language";
            }
            else if (String.IsNullOrEmpty(mOldLanguage))
            {
                CommandName = "New Language";
            }
            else
            {
                CommandName = "Set Language";
            }
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // The name depends on the old language, which is known only after Execute, so it is
            // recomputed here.
            InitializeCommandName();
            // Examples: "de" to "" gives "de", "" to "en" gives "en", and "de" to "en" gives
            // "de->en".
            if (String.IsNullOrEmpty(mNewLanguage))
            {
                Comment = mOldLanguage;
            }
            else if (String.IsNullOrEmpty(mOldLanguage))
            {
                Comment = mNewLanguage;
            }
            else
            {
                Comment = mOldLanguage + "->" + mNewLanguage;
            }
        }
    }
}
