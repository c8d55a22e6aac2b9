/*
 * Changes the type of an ident value among string, byte field and integer as an undoable command.
 * Execute records the current type, writes the new one and rebuilds the comment. Undo writes the
 * recorded type back, and both return false when there is no ident value. The comment maps each
 * type to a readable label on either side of " -> ".
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of type from a <see cref="VIdentValue" />.
    /// </summary>
    public class CmdSetIdentValueType : Command
    {
        private VIdentValue.VIdentValueType mOldIdentValueType;
        private readonly VIdentValue.VIdentValueType mNewIdentValueType;
        private readonly VIdentValue mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetIdentValueType"/>
        public CmdSetIdentValueType(VIdentValue iParent, VIdentValue.VIdentValueType iNewIdentValueType, 
            ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewIdentValueType = iNewIdentValueType;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // This is the ident value's own GetType, not object.GetType, since its result is a
            // VIdentValueType.
            mOldIdentValueType = mParent.GetType();
            mParent.SetType(mNewIdentValueType);

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mParent == null)
                return false;

            mParent.SetType(mOldIdentValueType);

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Changing of ID Type";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // The comment starts with a single space; for example, a change from cString to Int
            // gives " String -> Integer".
            Comment = " ";
            // A type value outside the three cases adds nothing, so that side of the arrow stays
            // empty.
            switch (mOldIdentValueType)
            {
                case VIdentValue.VIdentValueType.cString:
                    Comment += "String";
                    break;

                case VIdentValue.VIdentValueType.Byte:
                    Comment += "Byte Field";
                    break;

                case VIdentValue.VIdentValueType.Int:
                    Comment += "Integer";
                    break;
            }
            Comment += " -> ";
            switch (mNewIdentValueType)
            {
                case VIdentValue.VIdentValueType.cString:
                    Comment += "String";
                    break;

                case VIdentValue.VIdentValueType.Byte:
                    Comment += "Byte Field";
                    break;

                case VIdentValue.VIdentValueType.Int:
                    Comment += "Integer";
                    break;
            }

        }
    }
}
