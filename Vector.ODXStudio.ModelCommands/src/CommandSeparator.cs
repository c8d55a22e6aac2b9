using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// Marks the start or the end of a group of commands in the history; the commands it holds are
    /// executed in order and undone in reverse order.
    /// </summary>
    public abstract class CommandSeparator : Command
    {
        private readonly List<Command> mExecuted = new List<Command>();

        protected CommandSeparator(VOdxElement element, CommandSeparatorType separatorType, int windowHandle)
            : base(element, ModelCategory.Diagnostic)
        {
            SeparatorType = separatorType;
            WindowHandle = windowHandle;
        }

        /// <summary>
        /// Start or end of the group.
        /// </summary>
        public CommandSeparatorType SeparatorType { get; }

        /// <summary>
        /// The window the group belongs to, -1 for none.
        /// </summary>
        public int WindowHandle { get; }

        /// <summary>
        /// The commands of the group, in execution order.
        /// </summary>
        public List<Command> Commands { get; set; }

        /// <summary>
        /// Runs the commands in order; true when all of them succeeded.
        /// </summary>
        public override bool Execute()
        {
            return CommandList.ExecuteAll(Commands, mExecuted);
        }

        /// <summary>
        /// Undoes the executed commands in reverse order.
        /// </summary>
        public override bool Undo()
        {
            return CommandList.UndoAll(mExecuted);
        }
    }
}
