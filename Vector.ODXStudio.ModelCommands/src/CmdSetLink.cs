/*
 * Sets the link of an ODX element as an undoable command through OdxLinkHelpers. Execute keeps the
 * element's current link and returns the helper's result for writing the new one. Undo writes the
 * kept link back and returns that result. The comment is empty and is set once in the constructor.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of link of a <see cref="VOdxElement" />.
    /// </summary>
    public class CmdSetLink : Command
    {
        private ILink mOldLink;
        private readonly ILink mNewLink;
        private readonly VOdxElement mOdxElement;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetLink"/>
        public CmdSetLink(VOdxElement iOdxElement, ILink iNewLink, ModelCategory iImpacts) 
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewLink = iNewLink;

            InitializeComment();
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // Read before the write so that Undo restores the link the element had before this
            // command.
            mOldLink = OdxLinkHelpers.GetLink(mOdxElement);
            return OdxLinkHelpers.SetLink(mNewLink, mOdxElement);
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            return OdxLinkHelpers.SetLink(mOldLink, mOdxElement);
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of ILink";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = String.Empty;
        }
    }
}
