using System.Collections.Generic;

namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// Runs a list of commands for CommandMacro and CommandSeparator.
    /// </summary>
    internal static class CommandList
    {
        /// <summary>
        /// Executes the commands in order and records those that succeeded in executed.
        /// </summary>
        internal static bool ExecuteAll(List<Command> commands, List<Command> executed)
        {
            bool result = true;
            executed.Clear();
            foreach (Command command in commands)
            {
                if (command.Execute())
                    executed.Add(command);
                else
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// Undoes the executed commands in reverse order.
        /// </summary>
        internal static bool UndoAll(List<Command> executed)
        {
            bool result = true;
            for (int i = executed.Count - 1; i >= 0; i--)
            {
                result &= executed[i].Undo();
            }
            executed.Clear();
            return result;
        }
    }
}
