/*
 * Sets or clears the document label of a company document info as an undoable command. Execute
 * records the existing label, or null when there is none, and then writes the new label, passing a
 * null or empty new label on as null. Undo writes the recorded value back, so a label that was
 * absent before is set to null again. The comment joins the old and new labels with "->".
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of model element <see cref="VCompanyDocInfo"/>.
    /// </summary>
    public class CmdSetDocumentLabel : Command
    {
        private string mOldDocumentLabel;
        private readonly string mNewDocumentLabel;
        private VCompanyDocInfo mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetDocumentLabel"/>
        public CmdSetDocumentLabel(VCompanyDocInfo iParent,
            string iNewDocumentLabel,
            ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDocumentLabel = iNewDocumentLabel;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // HasDocLabel is checked first so that an absent label is recorded as null.
            if (mParent.HasDocLabel())
                mOldDocumentLabel = mParent.GetDocLabel();
            else
                mOldDocumentLabel = null;

            // An empty string is treated like null, so "" is passed to the setter as null instead
            // of as an empty label.
            if (String.IsNullOrEmpty(mNewDocumentLabel))
            {
                mParent.SetDocLabel(null);
            }
            else
            {
                mParent.SetDocLabel(mNewDocumentLabel);
            }

            InitializeComment();
            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            mParent.SetDocLabel(mOldDocumentLabel);
            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Company Doc Info";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // Concatenation turns null into nothing; for example, clearing the label "A" gives
            // "A->".
            Comment = mOldDocumentLabel + "->" + mNewDocumentLabel;
        }
    }
}
