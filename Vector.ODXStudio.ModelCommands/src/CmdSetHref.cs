/*
 * Sets the href of an external document as an undoable command. Execute saves the current href,
 * writes the new one and rebuilds the comment, and Undo writes the saved href back. The comment
 * joins the old and new values with "->" and leaves a side empty when it is null.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set a Href of a <see cref="VExternalDoc" />.
    /// </summary>
    public class CmdSetHref : Command
    {
        private string mOldHref;
        private readonly string mNewHref;
        private readonly VExternalDoc mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetHref"/>
        public CmdSetHref(VExternalDoc iParent, string iNewHref, ModelCategory iImpacts)
            : base((VOdxElement)iParent, iImpacts)
        {
            mParent = iParent;
            mNewHref = iNewHref;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // Read before writing so that Undo restores the exact previous value, including null.
            mOldHref = mParent.GetHref();
            mParent.SetHref(mNewHref);

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            mParent.SetHref(mOldHref);
            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Href";
        }


        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = String.Empty;
            // Example: a null old href and the new href "a.htm" give "->a.htm".
            if (mOldHref != null)
            {
                Comment += mOldHref;
            }
            Comment += "->";
            if (mNewHref != null)
            {
                Comment += mNewHref;
            }
        }
    }
}
