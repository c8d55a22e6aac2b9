/*
 * Removes the read connector from a VDiagCommDataConnector as an undoable command. Execute stores
 * the current connector in mReadDiagCommConnector and then clears it, and Undo sets the stored
 * value back.
 */
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelReadDiagCommConnector : Command
    {
        /// <summary>
        /// Not readonly because Execute fills it. Until Execute runs it is null, so an Undo called
        /// earlier would set the connector to null.
        /// </summary>
        VODXToolset.ODX220Model.VReadDiagCommConnector mReadDiagCommConnector;
        readonly VODXToolset.ODX220Model.VDiagCommDataConnector mDiagCommDataConnector;

        public CmdDelReadDiagCommConnector(VODXToolset.ODX220Model.VDiagCommDataConnector iDiagCommDataConnector,
                                      ModelCategory iImpacts)
            : base(iDiagCommDataConnector, iImpacts)
        {
            mDiagCommDataConnector = iDiagCommDataConnector;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            if (mDiagCommDataConnector == null)
            {
                return false;
            }

            // Saved before clearing so that Undo can restore the exact object that was removed.
            mReadDiagCommConnector = mDiagCommDataConnector.GetReadDiagCommConnector();
            mDiagCommDataConnector.SetReadDiagCommConnector(null);

            return true;
        }

        public override bool Undo()
        {
            if (mDiagCommDataConnector == null)
            {
                return false;
            }

            mDiagCommDataConnector.SetReadDiagCommConnector(mReadDiagCommConnector);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Remove";
        }

        public override void InitializeComment()
        {
            // Fixed text; the Comment never names the connector.
            Comment = "Read Diag Comm Connector";
        }
        #endregion
    }
}
