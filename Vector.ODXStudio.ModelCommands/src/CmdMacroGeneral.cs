/*
 * A command macro with no name or comment of its own, starting from an empty list of commands.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdMacroGeneral

    public class CmdMacroGeneral : CommandMacro
    {
        public CmdMacroGeneral(VOdxElement element, ModelCategory impacts)
            : base(element, impacts)
        {
            Commands = new List<Command>();
        }

        #region Overrides of CommandMacro

        /// <summary>
        /// Left empty, so this class sets neither CommandName nor Comment.
        /// </summary>
        public override void InitializeCommandName()
        {
        }

        public override void InitializeComment()
        {
        }

        #endregion
    }

    #endregion
}
