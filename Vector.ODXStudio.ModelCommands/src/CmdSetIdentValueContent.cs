/*
 * Sets the text content of an ident value as an undoable command. Execute keeps the current base
 * member, writes the new content and rebuilds the comment. Undo writes the kept content back, and
 * both return false when no ident value was given. The command name depends on what owns the ident
 * value: a config record, a data record, or anything else.
 */
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of content from a <see cref="VIdentValue" />.
    /// </summary>
    public class CmdSetIdentValueContent : Command
    {
        private string mOldContent;
        private readonly string mNewContent;
        private readonly VIdentValue mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetIdentValueContent"/>
        public CmdSetIdentValueContent(VIdentValue iParent, string iNewContent, 
            ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewContent = iNewContent;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // Saved before overwriting so that Undo can bring back the exact former content.
            mOldContent = mParent.GetBaseMember();

            mParent.SetBaseMember(mNewContent);

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mParent == null)
                return false;

            mParent.SetBaseMember(mOldContent);

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            // The null check comes first because the branches below call GetParent on the ident
            // value.
            if (mParent == null)
            {
                CommandName = "Setting of Ident Value";
                return;
            }
            else if (mParent.GetParent() is VConfigRecord)
            {
                CommandName = "Setting of Config Id";
                return;
            }
            else if (mParent.GetParent() is VDataRecord)
            {
                CommandName = "Setting of Data Id";
                return;
            }
            else
            {
                // Any other owner, including a null parent, falls back to the generic name.
                CommandName = "Setting of Ident Value";
                return;
            }
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = mOldContent + " -> " + mNewContent;
        }
    }
}
