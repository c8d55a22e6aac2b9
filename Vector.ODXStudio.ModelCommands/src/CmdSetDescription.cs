/*
 * Replaces the description text of an item value as an undoable command. Execute stores the
 * current description, writes the new one and builds an "old -> new" comment from the base members
 * of both texts. Undo writes the stored description back. A null new description is passed to the
 * setter as it is, and a null text on either side leaves that side of the comment empty.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of Description from <see cref="VItemValue"/>.
    /// </summary>
    public class CmdSetDescription : Command
    {
        private VText mOldDescription;
        private readonly VText mNewDescription;
        private readonly VItemValue mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetDescription"/>
        public CmdSetDescription(VItemValue iParent,
            VText iNewDescription,
            ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDescription = iNewDescription;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // Stored before the setter runs so Undo can restore the same text object.
            mOldDescription = mParent.GetDescription();
            mParent.SetDescription(mNewDescription);

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            mParent.SetDescription(mOldDescription);
            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Item Value's Description";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = String.Empty;

            // Example: a null old text and a new text whose base member is "Speed" give " ->
            // Speed".
            if (mOldDescription != null)
            {
                Comment += mOldDescription.GetBaseMember();
            }
            Comment += " -> ";
            if (mNewDescription != null)
            {
                Comment += mNewDescription.GetBaseMember();
            }
        }
    }
}
