using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// A command made of other commands, executed and undone as one step: Execute runs them in
    /// order, Undo undoes them in reverse order.
    /// </summary>
    public abstract class CommandMacro : Command
    {
        private readonly List<Command> mExecuted = new List<Command>();

        protected CommandMacro(VOdxElement element, ModelCategory impacts)
            : base(element, impacts)
        {
        }

        /// <summary>
        /// The sub-commands, in execution order.
        /// </summary>
        public List<Command> Commands { get; set; }

        /// <summary>
        /// Appends a sub-command.
        /// </summary>
        public void Add(Command command)
        {
            Commands.Add(command);
        }

        /// <summary>
        /// Runs the sub-commands in order; true when all of them succeeded. Only those that
        /// succeeded are undone by Undo.
        /// </summary>
        public override bool Execute()
        {
            return CommandList.ExecuteAll(Commands, mExecuted);
        }

        /// <summary>
        /// Undoes the executed sub-commands in reverse order.
        /// </summary>
        public override bool Undo()
        {
            return CommandList.UndoAll(mExecuted);
        }
    }
}
