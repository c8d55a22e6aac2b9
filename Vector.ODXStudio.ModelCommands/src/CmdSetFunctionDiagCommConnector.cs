/*
 * Replaces the function diag comm connector of a function input or output parameter as an undoable
 * command. Execute and Undo both pick the target by runtime type, and any other element makes them
 * return false without change. Execute reads the current connector into a field before writing the
 * new one, and Undo writes that field back. The comment shows the old and new connectors through
 * their string conversion.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of model element <see cref="VFunctionDiagCommConnector"/>.
    /// </summary>
    public class CmdSetFunctionDiagCommConnector : Command
    {
        /// <summary>
        /// Set by Execute and reused by Undo; it stays null if Execute returned false.
        /// </summary>
        private VFunctionDiagCommConnector mOldFunctionDiagCommConnector;
        private readonly VFunctionDiagCommConnector mNewFunctionDiagCommConnector;
        private readonly VOdxElement mOdxElement;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetFunctionDiagCommConnector"/>
        public CmdSetFunctionDiagCommConnector(VOdxElement iOdxElement,
            VFunctionDiagCommConnector iNewFunctionDiagCommConnector,
            ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewFunctionDiagCommConnector = iNewFunctionDiagCommConnector;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // VFunctionInParam is tested before VFunctionOutParam, and an element that matches
            // neither leaves the old connector unset.
            if (mOdxElement is VFunctionInParam)
            {
                mOldFunctionDiagCommConnector = ((VFunctionInParam)mOdxElement).GetFunctionDiagCommConnector();
                ((VFunctionInParam)mOdxElement).SetFunctionDiagCommConnector(mNewFunctionDiagCommConnector);
            }
            else if (mOdxElement is VFunctionOutParam)
            {
                mOldFunctionDiagCommConnector = ((VFunctionOutParam)mOdxElement).GetFunctionDiagCommConnector();
                ((VFunctionOutParam)mOdxElement).SetFunctionDiagCommConnector(mNewFunctionDiagCommConnector);
            }
            else
                return false;

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            // Undo repeats the type dispatch of Execute so the connector is written back through
            // the same setter it was read from.
            if (mOdxElement is VFunctionInParam)
            {
                ((VFunctionInParam)mOdxElement).SetFunctionDiagCommConnector(mOldFunctionDiagCommConnector);
            }
            else if (mOdxElement is VFunctionOutParam)
            {
                ((VFunctionOutParam)mOdxElement).SetFunctionDiagCommConnector(mOldFunctionDiagCommConnector);
            }
            else
                return false;

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Function Diag Comm Connector";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            // Each connector appears through its ToString result, and a null connector adds an
            // empty string.
            Comment = mOldFunctionDiagCommConnector + "->" + mNewFunctionDiagCommConnector;
        }
    }
}
