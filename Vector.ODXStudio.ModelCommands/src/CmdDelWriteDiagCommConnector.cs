/*
 * Clears the write diag comm connector of a diag comm data connector in a way that can be undone.
 * Execute saves the current value in a field and then sets it to null. Undo writes that saved
 * value back, so Undo only restores something after Execute has run.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelWriteDiagCommConnector : Command
    {
        /// <summary>
        /// Not readonly because Execute fills it; it stays null until Execute runs, so an Undo
        /// before that sets null.
        /// </summary>
        private VWriteDiagCommConnector mWriteDiagCommConnector;
        private readonly VDiagCommDataConnector mDiagCommDataConnector;

        #region ctor
        public CmdDelWriteDiagCommConnector(VDiagCommDataConnector iDiagCommDataConnector, ModelCategory iImpacts)
            : base(iDiagCommDataConnector, iImpacts)
        {
            mDiagCommDataConnector = iDiagCommDataConnector;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mDiagCommDataConnector == null) return false;

            // The value is read before it is cleared; otherwise nothing would be left for Undo to
            // restore.
            mWriteDiagCommConnector = mDiagCommDataConnector.GetWriteDiagCommConnector();
            mDiagCommDataConnector.SetWriteDiagCommConnector(null);
            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mDiagCommDataConnector == null) return false;

            mDiagCommDataConnector.SetWriteDiagCommConnector(mWriteDiagCommConnector);
            return true;
        }


        #endregion

        #region internals
        public override void InitializeCommandName()
        {
            CommandName = "Remove";
        }

        public override void InitializeComment()
        {
            Comment = "Write Diag Comm Connector";
        }

        #endregion internals
    }
}
