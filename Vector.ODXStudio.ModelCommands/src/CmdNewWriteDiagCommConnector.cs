/*
 * Command that sets the write diag comm connector of a diag comm data connector, and on undo sets
 * that slot to null. The value the slot held before Execute is not recorded. Undo therefore leaves
 * the slot empty rather than putting back an earlier connector. Execute returns false, changing
 * nothing, if either reference is null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewWriteDiagCommConnector : Command
    {
        private readonly VWriteDiagCommConnector mWriteDiagCommConnector;
        private readonly VDiagCommDataConnector mDiagCommDataConnector;

        public CmdNewWriteDiagCommConnector(VDiagCommDataConnector iDiagCommDataConnector,
            VWriteDiagCommConnector iWriteDiagCommConnector, ModelCategory iImpacts)
            : base(iDiagCommDataConnector, iImpacts)
        {
            mDiagCommDataConnector = iDiagCommDataConnector;
            mWriteDiagCommConnector = iWriteDiagCommConnector;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Both references must be present before the setter is called; otherwise false is
            // returned and the slot keeps its value.
            if (mDiagCommDataConnector == null)
            {
                return false;
            }

            if (mWriteDiagCommConnector == null)
            {
                return false;
            }

            // A single-valued slot: setting it replaces whatever connector was there.
            mDiagCommDataConnector.SetWriteDiagCommConnector(mWriteDiagCommConnector);
            return true;
        }

        public override bool Undo()
        {
            if (mDiagCommDataConnector == null)
            {
                return false;
            }

            // Clears the slot with null instead of restoring a saved value.
            mDiagCommDataConnector.SetWriteDiagCommConnector(null);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Write Diag Comm Connector";
        }
    }
}
