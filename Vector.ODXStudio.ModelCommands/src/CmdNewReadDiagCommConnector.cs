/*
 * Sets a caller-supplied read diag comm connector on a diag comm data connector as a reversible
 * model edit. Unlike the collection-based creation commands, it fills a single slot, and Undo
 * empties that slot again.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewReadDiagCommConnector : Command
    {
        #region fields

        readonly VReadDiagCommConnector mReadDiagCommConnector;
        readonly VDiagCommDataConnector mDiagCommDataConnector;
        #endregion
        #region constructor
        public CmdNewReadDiagCommConnector(VDiagCommDataConnector iDiagCommDataConnector, VReadDiagCommConnector iReadDiagCommConnector,
            ModelCategory iImpacts)
            : base(iDiagCommDataConnector, iImpacts)
        {
            mDiagCommDataConnector = iDiagCommDataConnector;
            mReadDiagCommConnector = iReadDiagCommConnector;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            if (mDiagCommDataConnector == null)
            return false;

            if (mReadDiagCommConnector == null)
            return false;

            // The slot's previous content is not recorded before it is overwritten.
            mDiagCommDataConnector.SetReadDiagCommConnector(mReadDiagCommConnector);
            return true;
        }

        public override bool Undo()
        {
            if (mDiagCommDataConnector == null)
            return false;

            // Undo writes null rather than a saved value, so after Undo the slot is empty even if
            // it held a connector before Execute.
            mDiagCommDataConnector.SetReadDiagCommConnector(null);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Read Diag Comm Connector";

        }
        #endregion
    }
}
