/*
 * Deletes one or more vehicle connector pins from their collection in a way that can be undone.
 * Each constructor stores the collection and the entries, then builds a comment naming each entry.
 * Execute removes every entry that is a VVehicleConnectorPin. Undo adds those entries back,
 * walking the list from the end. When the collection or the list is null, both methods return
 * false and change nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelVehicleConnectorPin : Command
    {
        /// <summary>
        /// Typed as VQualified, so it can hold entries that are not pins; those are skipped by
        /// Execute and Undo, but their names are still listed in the comment.
        /// </summary>
        private readonly List<VQualified> mVehicleConnectorPinList;

        private readonly VVehicleConnectorPinCollection mVehicleConnectorPinCollection;

        #region ctor
        public CmdDelVehicleConnectorPin(VVehicleConnectorPinCollection iVehicleConnectorPinCollection, VVehicleConnectorPin iVehicleConnectorPin, ModelCategory iImpacts)
            : base(iVehicleConnectorPinCollection, iImpacts)
        {
            mVehicleConnectorPinCollection = iVehicleConnectorPinCollection;
            mVehicleConnectorPinList = new List<VQualified>();
            mVehicleConnectorPinList.Add(iVehicleConnectorPin);
            InitializeComment();
        }

        public CmdDelVehicleConnectorPin(VVehicleConnectorPinCollection iVehicleConnectorPinCollection, List<VQualified> iVehicleConnectorPinList, ModelCategory iImpacts)
            : base(iVehicleConnectorPinCollection, iImpacts)
        {
            mVehicleConnectorPinCollection = iVehicleConnectorPinCollection;
            // The caller's list is stored by reference, not copied, so later edits to it change
            // what Execute and Undo act on, while the comment stays as built here.
            mVehicleConnectorPinList = iVehicleConnectorPinList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mVehicleConnectorPinCollection == null) return false;
            if (mVehicleConnectorPinList == null) return false;

            for (int i = 0; i < mVehicleConnectorPinList.Count; i++)
            {
                VVehicleConnectorPin lVehicleConnectorPin = mVehicleConnectorPinList[i] as VVehicleConnectorPin;

                // Entries that fail the cast are skipped, and the method still returns true,
                // including for an empty list.
                if (lVehicleConnectorPin != null)
                {
                    mVehicleConnectorPinCollection.Remove(lVehicleConnectorPin);
                }
            }

            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mVehicleConnectorPinCollection == null) return false;
            if (mVehicleConnectorPinList == null) return false;

            // Iterates from the last entry to the first, the reverse of Execute.
            for (int i = mVehicleConnectorPinList.Count - 1; i >= 0; i--)
            {
                VVehicleConnectorPin lVehicleConnectorPin = mVehicleConnectorPinList[i] as VVehicleConnectorPin;

                if (lVehicleConnectorPin != null)
                {
                    mVehicleConnectorPinCollection.Add(lVehicleConnectorPin);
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
            // A null or empty list leaves Comment unchanged; one entry gives "Vehicle Connector
            // Pin" followed by its quoted name.
            if (mVehicleConnectorPinList == null || mVehicleConnectorPinList.Count <= 0)
            {
                return;
            }
            else if (mVehicleConnectorPinList.Count == 1)
            {
                Comment = "Vehicle Connector Pin '" + ModelHelpers.GetLongShortName(mVehicleConnectorPinList[0]) + "'";
            }
            else
            {
                // Comment is emptied so that the first pass writes the plural prefix and each
                // later pass appends a comma and a quoted name; pins P1 and P2 give "Vehicle
                // Connector Pins 'P1', 'P2'".
                Comment = String.Empty;

                for (int lCount = 0; lCount < mVehicleConnectorPinList.Count; lCount++)
                {
                    if (String.IsNullOrEmpty(Comment) == true)
                    {
                        Comment = "Vehicle Connector Pins '" + ModelHelpers.GetLongShortName(mVehicleConnectorPinList[lCount]) + "'";
                    }
                    else
                    {
                        Comment += ", " + "'" + ModelHelpers.GetLongShortName(mVehicleConnectorPinList[lCount]) + "'";
                    }
                }
            }
        }

        #endregion internals
    }
}
