/*
 * Undoable command that replaces the contents of a diag object connector's env data connector
 * collection. Execute clones the current collection as the undo snapshot and refills the live
 * collection from the new one; Undo refills it from the snapshot the same way. The parent keeps
 * its own collection object; only its items change.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEnvDataConnectorCollection : Command
    {
        /// <summary>
        /// Holds the clone made in Execute, which is kept apart from the live collection that the
        /// helper empties.
        /// </summary>
        private VEnvDataConnectorCollection mOldEnvDataConnectorCollection;
        private readonly VEnvDataConnectorCollection mNewEnvDataConnectorCollection;
        private readonly VDiagObjectConnector mParent;

        public CmdSetEnvDataConnectorCollection(VDiagObjectConnector iParent, VEnvDataConnectorCollection iNewEnvDataConnectorCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEnvDataConnectorCollection = iNewEnvDataConnectorCollection;
        }

        public override bool Execute()
        {
            // The clone must be made before the copy below, because the copy first empties the
            // live collection.
            mOldEnvDataConnectorCollection = mParent.EnvDataConnectorCollection().Clone(mParent);
            CopyEnvDataConnectorValues2DiagObjectConnector(mNewEnvDataConnectorCollection);

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Restores the items that were present before Execute, in their original order.
            CopyEnvDataConnectorValues2DiagObjectConnector(mOldEnvDataConnectorCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Env Data Connectors' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }


        #region Helper

        /// <summary>
        /// Removes index 0 from the live collection until Count is zero, then adds each element of
        /// the source in order; a null source leaves the collection empty. Elements are added as
        /// they are, without cloning them here.
        /// </summary>
        private void CopyEnvDataConnectorValues2DiagObjectConnector(VEnvDataConnectorCollection sourceEnvDataConnectorCollection)
        {
            while(mParent.EnvDataConnectorCollection().Count() > 0) mParent.EnvDataConnectorCollection().RemoveAt(0);

            if(sourceEnvDataConnectorCollection != null)
            {
                foreach (VEnvDataConnector theElem in sourceEnvDataConnectorCollection) mParent.EnvDataConnectorCollection().Add(theElem);
            }
        }

        #endregion Helper
    }
}
