/*
 * Deletes table row connectors from a connector collection as an undoable command. After storing
 * the collection and a list of connectors, each constructor sets Comment from the list's size.
 * Execute removes each VTableRowConnector in the list, front to back. Undo adds each of them
 * again, back to front. If the collection or the list is null, Execute and Undo return false and
 * change nothing.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelTableRowConnector.
    /// </summary>
    public class CmdDelTableRowConnector
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTableRowConnector(VTableRowConnectorCollection iTableRowConnectorCollection, VTableRowConnector iTableRowConnector, ModelCategory iImpacts)
            : base(iTableRowConnectorCollection, iImpacts)
        {
            // A one-element list is built around the single connector so that the list-based
            // methods below serve both constructors.
            mTableRowConnectorCollection = iTableRowConnectorCollection;
            mTableRowConnectorList = new List<VQualified>();
            mTableRowConnectorList.Add(iTableRowConnector);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelTableRowConnector(VTableRowConnectorCollection iTableRowConnectorCollection, List<VQualified> iTableRowConnectorList, ModelCategory iImpacts)
            : base(iTableRowConnectorCollection, iImpacts)
        {
            mTableRowConnectorCollection = iTableRowConnectorCollection;
            // The caller's list is held directly; anything the caller later adds to it or removes
            // from it is seen by Execute and Undo.
            mTableRowConnectorList = iTableRowConnectorList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mTableRowConnectorCollection == null)
                return false;
            if (mTableRowConnectorList == null)
                return false;
            for (int i = 0; i < mTableRowConnectorList.Count; i++)
            {
                // The list may hold VQualified entries of other types; those cast to null and are
                // simply skipped.
                VTableRowConnector tmpTableRowConnector = mTableRowConnectorList[i] as VTableRowConnector;
                if (tmpTableRowConnector != null)
                {
                    mTableRowConnectorCollection.Remove(tmpTableRowConnector);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mTableRowConnectorCollection == null)
                return false;
            if (mTableRowConnectorList == null)
                return false;
            // Restoring runs from the last list entry to the first, the mirror of Execute's order.
            for (int i = mTableRowConnectorList.Count - 1; i >= 0; i--)
            {
                VTableRowConnector tmpTableRowConnector = mTableRowConnectorList[i] as VTableRowConnector;
                if (tmpTableRowConnector != null)
                {
                    mTableRowConnectorCollection.Add(tmpTableRowConnector);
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
            // Comment is only set when the list is non-null and has at least one entry.
            if ((mTableRowConnectorList != null) && (mTableRowConnectorList.Count > 0))
            {
                if (mTableRowConnectorList.Count == 1)
                {
                    Comment = "1 TableRow Connector";
                }
                else
                {
                    // E.g. two connectors produce "2 TableRow Connectors"; the count includes
                    // entries of any type.
                    Comment = mTableRowConnectorList.Count + " TableRow Connectors";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mTableRowConnectorList;

        private readonly VTableRowConnectorCollection mTableRowConnectorCollection;

        #endregion
    }
}
