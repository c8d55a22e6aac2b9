/*
 * Replaces the entire contents of a VDiagObjectConnector's table-row connector collection as an
 * undoable command. Execute clones the current collection with the parent as owner, then empties
 * the live collection and adds each connector from the new one. Undo refills it the same way from
 * that clone. The live collection object is kept, and only its entries change.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{

    public class CmdSetTableRowConnectorCollection : Command
    {
        private VTableRowConnectorCollection mOldTableRowConnectorCollection;
        private readonly VTableRowConnectorCollection mNewTableRowConnectorCollection;
        private readonly VDiagObjectConnector mParent;

        public CmdSetTableRowConnectorCollection(VDiagObjectConnector iParent, VTableRowConnectorCollection iNewTableRowConnectorCollection, ModelCategory iImpacts) :
            base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTableRowConnectorCollection = iNewTableRowConnectorCollection;
        }

        public override bool Execute()
        {
            // The clone must be taken before the copy empties the collection, or the undo snapshot
            // would be empty.
            mOldTableRowConnectorCollection = mParent.TableRowConnectorCollection().Clone(mParent);
            CopyTableRowConnectorValues2DiagObjectConnector(mNewTableRowConnectorCollection);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            CopyTableRowConnectorValues2DiagObjectConnector(mOldTableRowConnectorCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Table Row Connectors' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        private void CopyTableRowConnectorValues2DiagObjectConnector(VTableRowConnectorCollection sourceTableRowConnectorCollection)
        {
            // Removes index 0 until none remain, e.g. three entries need three removals.
            while (mParent.TableRowConnectorCollection().Count() > 0)
            {
                mParent.TableRowConnectorCollection().RemoveAt(0);
            }

            // A null source leaves the collection empty.
            if (sourceTableRowConnectorCollection != null)
            {
                foreach (VTableRowConnector tableRowConnector in sourceTableRowConnectorCollection)
                {
                    // Connectors are added as the same objects found in the source collection.
                    mParent.TableRowConnectorCollection().Add(tableRowConnector);
                }
            }
        }
    }
}
