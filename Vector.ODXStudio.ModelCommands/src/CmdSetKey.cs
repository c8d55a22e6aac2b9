/*
 * Sets the key of a table row, data record or item value as an undoable command. Execute and Undo
 * choose the target by runtime type in that order, and any other element makes them return false
 * without change. Execute records the current key, writes the new one and then rebuilds the
 * "old->new" comment. Undo writes the recorded key back.
 */
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of Key from a <see cref="VTableRow" />, <see cref="VDataRecord" />
    /// or <see cref="VItemValue" />.
    /// </summary>
    public class CmdSetKey : Command
    {
        /// <summary>
        /// Holds the key read by Execute; it stays null when the element type is not handled.
        /// </summary>
        private string mOldKey;
        private readonly string mNewKey;
        private readonly VOdxElement mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetKey"/>
        public CmdSetKey(VOdxElement iParent, string iNewKey, ModelCategory iImpacts) 
            : base(iParent, iImpacts) 
        {
            mParent = iParent;
            mNewKey = iNewKey;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mParent is VTableRow)
            {
                mOldKey = ((VTableRow)mParent).GetKey();
                ((VTableRow)mParent).SetKey(mNewKey);
            }
            else if (mParent is VDataRecord)
            {
                mOldKey = ((VDataRecord)mParent).GetKey();
                ((VDataRecord)mParent).SetKey(mNewKey);
            }
            else if (mParent is VItemValue)
            {
                mOldKey = ((VItemValue)mParent).GetKey();
                ((VItemValue)mParent).SetKey(mNewKey);
            }
            else
                return false;

            // The comment is built only after a key was actually set, so it shows the old value
            // that was really read.
            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mParent is VTableRow)
            {
                ((VTableRow)mParent).SetKey(mOldKey);
            }
            else if (mParent is VDataRecord)
            {
                ((VDataRecord)mParent).SetKey(mOldKey);
            }
            else if (mParent is VItemValue)
            {
                ((VItemValue)mParent).SetKey(mOldKey);
            }
            else
                return false;

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Key";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // Null keys add nothing; for example, a null old key and the new key "K1" give "->K1".
            Comment = mOldKey + "->" + mNewKey;
        }
    }
}
