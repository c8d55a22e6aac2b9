/*
 * Undoable command that replaces the contents of a diag object connector's DTC connector
 * collection. Execute clones the current collection as the undo snapshot and then refills the live
 * collection from the new one. Undo refills it from the snapshot in the same way. The parent keeps
 * its own collection object throughout; only the items in it change.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDtcConnectorCollection : Command
    {
        private VDtcConnectorCollection mOldDtcConnectorCollection;
        private readonly VDtcConnectorCollection mNewDtcConnectorCollection;
        private readonly VDiagObjectConnector mParent;

        public CmdSetDtcConnectorCollection(VDiagObjectConnector iParent, VDtcConnectorCollection iNewDtcConnectorCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDtcConnectorCollection = iNewDtcConnectorCollection;
        }

        public override bool Execute()
        {
            // The snapshot must be taken before the copy below, because the copy empties the live
            // collection first.
            mOldDtcConnectorCollection = mParent.DtcConnectorCollection().Clone(mParent);
            CopyDtcConnectorValues2DiagObjectConnector(mNewDtcConnectorCollection);

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            CopyDtcConnectorValues2DiagObjectConnector(mOldDtcConnectorCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the Dtc Connectors in dialog window";
        }

        public override void InitializeComment()
        {
            // The comment is empty, so the undo entry is described only by the command name.
            Comment = "";
        }


        #region Helper

        /// <summary>
        /// Empties the parent's live collection by removing index 0 until Count is zero, then adds
        /// each element of the source in order; a null source leaves the collection empty. The
        /// elements are added as they are, without cloning them here.
        /// </summary>
        private void CopyDtcConnectorValues2DiagObjectConnector(VDtcConnectorCollection sourceDtcConnectorCollection)
        {
            while(mParent.DtcConnectorCollection().Count() > 0) mParent.DtcConnectorCollection().RemoveAt(0);

            if(sourceDtcConnectorCollection != null)
            {
                foreach (VDtcConnector theElem in sourceDtcConnectorCollection) mParent.DtcConnectorCollection().Add(theElem);
            }
        }

        #endregion Helper
    }
}
