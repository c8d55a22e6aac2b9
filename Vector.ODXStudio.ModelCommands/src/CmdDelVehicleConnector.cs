/*
 * Deletes one or more vehicle connectors from their collection in a way that can be undone. Each
 * constructor stores the collection and the entries, then builds a comment that lists each entry's
 * name. Execute removes each entry that is a VVehicleConnector. Undo adds those entries back,
 * walking from the last to the first. Both methods return false without changing anything when the
 * collection or the list is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelVehicleConnector : Command
    {
        /// <summary>
        /// Typed as VQualified, so it can hold entries that are not vehicle connectors; Execute and
        /// Undo ignore those, though their names still appear in the comment.
        /// </summary>
        private readonly List<VQualified> mVehicleConnectorList;

        private readonly VVehicleConnectorCollection mVehicleConnectorCollection;

        #region ctor
        public CmdDelVehicleConnector(VVehicleConnectorCollection iVehicleConnectorCollection, VVehicleConnector iVehicleConnector, ModelCategory iImpacts)
            : base(iVehicleConnectorCollection, iImpacts)
        {
            mVehicleConnectorCollection = iVehicleConnectorCollection;
            mVehicleConnectorList = new List<VQualified>();
            mVehicleConnectorList.Add(iVehicleConnector);
            InitializeComment();
        }

        public CmdDelVehicleConnector(VVehicleConnectorCollection iVehicleConnectorCollection, List<VQualified> iVehicleConnectorList, ModelCategory iImpacts)
            : base(iVehicleConnectorCollection, iImpacts)
        {
            mVehicleConnectorCollection = iVehicleConnectorCollection;
            // The caller's list is stored by reference, not copied, so later edits to it affect
            // Execute and Undo but not the comment, which is built only here.
            mVehicleConnectorList = iVehicleConnectorList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mVehicleConnectorCollection == null) return false;
            if (mVehicleConnectorList == null) return false;

            for (int i = 0; i < mVehicleConnectorList.Count; i++)
            {
                VVehicleConnector lVehicleConnector = mVehicleConnectorList[i] as VVehicleConnector;

                // Entries that fail the cast are skipped, and the method still returns true, even
                // when no entry was removed.
                if (lVehicleConnector != null)
                {
                    mVehicleConnectorCollection.Remove(lVehicleConnector);
                }
            }

            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mVehicleConnectorCollection == null) return false;
            if (mVehicleConnectorList == null) return false;

            // Reverse traversal mirrors the forward order used by Execute.
            for (int i = mVehicleConnectorList.Count - 1; i >= 0; i--)
            {
                VVehicleConnector lVehicleConnector = mVehicleConnectorList[i] as VVehicleConnector;

                if (lVehicleConnector != null)
                {
                    mVehicleConnectorCollection.Add(lVehicleConnector);
                }
            }
            return true;
        }


        #endregion

        #region internals
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // A null or empty list leaves Comment unchanged; a single entry uses the singular
            // label with its name.
            if (mVehicleConnectorList == null || mVehicleConnectorList.Count <= 0)
            {
                return;
            }
            else if (mVehicleConnectorList.Count == 1)
            {
                Comment = "Vehicle Connector '" + ModelHelpers.GetLongShortName(mVehicleConnectorList[0]) + "'";
            }
            else
            {
                // Starting from an empty string lets the first loop pass write the plural prefix
                // and later passes append to it; names X, Y and Z give "Vehicle Connectors 'X',
                // 'Y', 'Z'".
                Comment = String.Empty;

                for (int lCount = 0; lCount < mVehicleConnectorList.Count; lCount++)
                {
                    if (String.IsNullOrEmpty(Comment) == true)
                    {
                        Comment = "Vehicle Connectors '" + ModelHelpers.GetLongShortName(mVehicleConnectorList[lCount]) + "'";
                    }
                    else
                    {
                        Comment += ", " + "'" + ModelHelpers.GetLongShortName(mVehicleConnectorList[lCount]) + "'";
                    }
                }
            }
        }

        #endregion internals
    }
}
