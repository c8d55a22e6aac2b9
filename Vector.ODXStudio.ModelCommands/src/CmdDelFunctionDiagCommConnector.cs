/*
 * Deletes one or more function diag-comm connectors from a collection as an undoable command and
 * labels the deletion by how many entries it holds. Each constructor sets the collection and a
 * list of elements and then builds the comment from the list. Execute removes every listed
 * VFunctionDiagCommConnector in list order, and Undo adds them back walking from the end of the
 * list. Both return false only when the collection or list is null, and otherwise true, even if
 * nothing matched.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFunctionDiagCommConnector: Command
    {
        /// <summary>
        /// VOdxElement entries; Execute and Undo act only on those that are
        /// VFunctionDiagCommConnector, so both touch the same subset.
        /// </summary>
        private readonly List<VOdxElement> mFunctionDiagCommConnectorList;
        private readonly VFunctionDiagCommConnectorCollection mFunctionDiagCommConnectorCollection;


        public CmdDelFunctionDiagCommConnector(VFunctionDiagCommConnectorCollection iFunctionDiagCommConnectorCollection,
            VFunctionDiagCommConnector iFunctionDiagCommConnector,
            ModelCategory iImpacts)
            : base(iFunctionDiagCommConnectorCollection, iImpacts)
        {
            mFunctionDiagCommConnectorCollection = iFunctionDiagCommConnectorCollection;
            // The single connector is placed in a one-element list so every method works through
            // the list.
            mFunctionDiagCommConnectorList = new List<VOdxElement> {iFunctionDiagCommConnector};
            // Comes after the field assignments because the comment is built from the list.
            InitializeComment();
        }

        public CmdDelFunctionDiagCommConnector(VFunctionDiagCommConnectorCollection iFunctionDiagCommConnectorCollection, List<VOdxElement> iFunctionDiagCommConnectorList, ModelCategory iImpacts) : base(iFunctionDiagCommConnectorCollection, iImpacts)
        {
            mFunctionDiagCommConnectorCollection = iFunctionDiagCommConnectorCollection;
            // The caller's list is stored as is, not copied, so later edits to it change what gets
            // removed and restored.
            mFunctionDiagCommConnectorList = iFunctionDiagCommConnectorList;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFunctionDiagCommConnectorCollection == null)
                return false;
            if (mFunctionDiagCommConnectorList == null)
                return false;
            // An empty list leaves the collection untouched and still returns true.
            for (int i = 0; i < mFunctionDiagCommConnectorList.Count; i++)
            {
                if (mFunctionDiagCommConnectorList[i] is VFunctionDiagCommConnector)
                {
                    mFunctionDiagCommConnectorCollection.Remove((VFunctionDiagCommConnector)mFunctionDiagCommConnectorList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mFunctionDiagCommConnectorCollection == null)
                return false;
            if (mFunctionDiagCommConnectorList == null)
                return false;
            // Walks the list backward, the opposite of Execute's forward pass.
            for (int i = mFunctionDiagCommConnectorList.Count - 1; i >= 0; i--)
            {
                if (mFunctionDiagCommConnectorList[i] is VFunctionDiagCommConnector)
                {
                    mFunctionDiagCommConnectorCollection.Add((VFunctionDiagCommConnector)mFunctionDiagCommConnectorList[i]);
                }
            }

            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment unset.
            if (mFunctionDiagCommConnectorList != null && mFunctionDiagCommConnectorList.Count > 0)
            {
                if (mFunctionDiagCommConnectorList.Count == 1)
                {
                    Comment = "1 Function DiagComm Connector";
                }
                else
                {
                    // Four entries give "4 Function DiagComm Connectors"; the count covers every
                    // entry, whatever its type.
                    Comment = mFunctionDiagCommConnectorList.Count + " " + "Function DiagComm Connectors";
                }
            }
        }
    }

}
