/*
 * Deletes table DiagComm connectors from their collection and undoes that deletion. The
 * constructors prepare the owning collection and a connector list, then derive a count-based
 * Comment from the list. Execute takes entries in list order and removes each one that is a
 * VTableDiagCommConnector. Undo adds them back through the collection's Add, starting from the end
 * of the list. A null collection or null list makes either operation return false untouched.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelTableDiagCommConnector.
    /// </summary>
    public class CmdDelTableDiagCommConnector
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTableDiagCommConnector(VTableDiagCommConnectorCollection iTableDiagCommConnectorCollection, VTableDiagCommConnector iTableDiagCommConnector, ModelCategory iImpacts)
            : base(iTableDiagCommConnectorCollection, iImpacts)
        {
            // The lone connector goes into a new one-item list so all later code can treat it as a
            // list.
            mTableDiagCommConnectorCollection =  iTableDiagCommConnectorCollection;
            mTableDiagCommConnectorList = new List<VOdxElement>();
            mTableDiagCommConnectorList.Add(iTableDiagCommConnector);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTableDiagCommConnector(VTableDiagCommConnectorCollection iTableDiagCommConnectorCollection, List<VOdxElement> iTableDiagCommConnectorList, ModelCategory iImpacts)
            : base(iTableDiagCommConnectorCollection, iImpacts)
        {
            mTableDiagCommConnectorCollection = iTableDiagCommConnectorCollection;
            // This keeps the caller's own list instance, not a copy, so the caller changing it
            // afterwards changes what gets deleted or restored.
            mTableDiagCommConnectorList = iTableDiagCommConnectorList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mTableDiagCommConnectorCollection == null)
                return false;
            if (mTableDiagCommConnectorList == null)
                return false;
            for (int i = 0; i < mTableDiagCommConnectorList.Count; i++)
            {
                // The list is typed VOdxElement, so an element of another kind casts to null and
                // is skipped without affecting the true result.
                VTableDiagCommConnector tmpTableDiagCommConnector = mTableDiagCommConnectorList[i] as VTableDiagCommConnector;
                if (tmpTableDiagCommConnector != null)
                {
                    mTableDiagCommConnectorCollection.Remove(tmpTableDiagCommConnector);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mTableDiagCommConnectorCollection == null)
                return false;
            if (mTableDiagCommConnectorList == null)
                return false;
            // Walking backward reverses the removal sequence, so entries come back in the opposite
            // order from how they went.
            for (int i = mTableDiagCommConnectorList.Count - 1; i >= 0; i--)
            {
                VTableDiagCommConnector tmpTableDiagCommConnector = mTableDiagCommConnectorList[i] as VTableDiagCommConnector;
                if (tmpTableDiagCommConnector != null)
                {
                    mTableDiagCommConnectorCollection.Add(tmpTableDiagCommConnector);
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // With a null or empty list no Comment is set here.
            if ((mTableDiagCommConnectorList != null) && (mTableDiagCommConnectorList.Count > 0))
            {
                if (mTableDiagCommConnectorList.Count == 1)
                {
                    Comment = "1 Table DiagComm Connector";
                }
                else
                {
                    // The count covers all entries, including any that Execute skips; five entries
                    // give "5 Table DiagComm Connectors".
                    Comment = mTableDiagCommConnectorList.Count + " Table DiagComm Connectors";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VOdxElement> mTableDiagCommConnectorList;

        private readonly VTableDiagCommConnectorCollection mTableDiagCommConnectorCollection;

        #endregion
    }
}
