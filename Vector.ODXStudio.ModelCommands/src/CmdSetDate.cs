/*
 * Sets the date of a document revision or an xdoc element as an undoable command. Execute and Undo
 * both pick the target by runtime type checks, and any other element makes them return false
 * without change. Execute records the old date before writing the new one and then rebuilds the
 * comment from both. Undo writes the recorded date back.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of Date from <see cref="VDocRevision"/> or <see cref="VXdoc"/> respectively.
    /// </summary>
    public class CmdSetDate : Command
    {
        /// <summary>
        /// Filled by Execute; until then it holds the default DateTime value.
        /// </summary>
        private DateTime mOldDate;
        private readonly DateTime mNewDate;
        private readonly VOdxElement mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetDate"/>
        public CmdSetDate(VOdxElement iParent, DateTime iNewDate, ModelCategory iImpacts) :
            base(iParent, iImpacts)
        {
            mParent = iParent;
            // Converted to UTC once at construction, so both the stored date and the comment use
            // the UTC value. A DateTime whose Kind is already Utc is left unchanged.
            mNewDate = iNewDate.ToUniversalTime();
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mParent is VDocRevision)
            {
                mOldDate = ((VDocRevision)mParent).GetDate();
                ((VDocRevision)mParent).SetDate(mNewDate);
            }
            else if (mParent is VXdoc)
            {
                mOldDate = ((VXdoc)mParent).GetDate();
                ((VXdoc)mParent).SetDate(mNewDate);
            }
            else
                return false;

            InitializeComment();
            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mParent is VDocRevision)
                ((VDocRevision)mParent).SetDate(mOldDate);
            else if (mParent is VXdoc)
                ((VXdoc)mParent).SetDate(mOldDate);
            else
                return false;

            return true;
        }


        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Date";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // Both dates use the default DateTime string conversion of the current culture.
            Comment = mOldDate + " -> " + mNewDate;
        }
    }
}
