/*
 * Deletes sub-component parameter connectors from their collection and restores them on undo. Both
 * constructors end with a connector list and the owning collection, and build a count-based
 * Comment only after both fields are set. Execute removes, in list order, each entry that really
 * is a VSubComponentParamConnector. Undo re-adds those entries through the collection's Add,
 * starting with the last one. A null collection or null list makes Execute or Undo return false
 * before changing anything.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelSubComponentParamConnector.
    /// </summary>
    public class CmdDelSubComponentParamConnector
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponentParamConnector(VSubComponentParamConnectorCollection iSubComponentParamConnectorCollection, VSubComponentParamConnector iSubComponentParamConnector, ModelCategory iImpacts)
            : base(iSubComponentParamConnectorCollection, iImpacts)
        {
            // The single-connector constructor builds its own list so the command always works on
            // a list, whichever constructor was used.
            mSubComponentParamConnectorCollection = iSubComponentParamConnectorCollection;
            mSubComponentParamConnectorList = new List<VQualified>();
            mSubComponentParamConnectorList.Add(iSubComponentParamConnector);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponentParamConnector(VSubComponentParamConnectorCollection iSubComponentParamConnectorCollection, List<VQualified> iSubComponentParamConnectorList, ModelCategory iImpacts)
            : base(iSubComponentParamConnectorCollection, iImpacts)
        {
            // No copy is made here; the command shares this list with the caller, so the caller
            // should not alter it while the command can still be executed or undone.
            mSubComponentParamConnectorCollection = iSubComponentParamConnectorCollection;
            mSubComponentParamConnectorList = iSubComponentParamConnectorList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mSubComponentParamConnectorCollection == null)
                return false;
            if (mSubComponentParamConnectorList == null)
                return false;
            for (int i = 0; i < mSubComponentParamConnectorList.Count; i++)
            {
                // A VQualified entry of another type casts to null and is skipped, so mixed lists
                // do not make the command fail; only a null collection or list does.
                VSubComponentParamConnector tmpSubComponentParamConnector = mSubComponentParamConnectorList[i] as VSubComponentParamConnector;
                if (tmpSubComponentParamConnector != null)
                {
                    mSubComponentParamConnectorCollection.Remove(tmpSubComponentParamConnector);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSubComponentParamConnectorCollection == null)
                return false;
            if (mSubComponentParamConnectorList == null)
                return false;
            // Iterating from the end reverses Execute's order, so the last connector removed is
            // the first one added back.
            for (int i = mSubComponentParamConnectorList.Count - 1; i >= 0; i--)
            {
                VSubComponentParamConnector tmpSubComponentParamConnector = mSubComponentParamConnectorList[i] as VSubComponentParamConnector;
                if (tmpSubComponentParamConnector != null)
                {
                    mSubComponentParamConnectorCollection.Add(tmpSubComponentParamConnector);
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
            // Nothing is assigned when the list is null or empty, so Comment keeps its earlier
            // value.
            if ((mSubComponentParamConnectorList != null) && (mSubComponentParamConnectorList.Count > 0))
            {
                if (mSubComponentParamConnectorList.Count == 1)
                {
                    Comment = "1 SubComponent Param Connector";
                }
                else
                {
                    // Every entry is counted, including ones of another type that Execute ignores;
                    // e.g. two entries give "2 SubComponent Param Connectors".
                    Comment = mSubComponentParamConnectorList.Count + " SubComponent Param Connectors";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mSubComponentParamConnectorList;

        private readonly VSubComponentParamConnectorCollection mSubComponentParamConnectorCollection;

        #endregion
    }
}
