/*
 * Deletes one or more vehicle information entries from their collection in a way that can be
 * undone. Each constructor stores the collection and the entries, then builds a comment listing
 * each entry's name. Execute removes each entry that is a VVehicleInformation. Undo adds those
 * entries back, walking from the last to the first. Both methods return false without changing
 * anything when the collection or the list is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelVehicleInformation : Command
    {
        /// <summary>
        /// Typed as VQualified, so it can hold entries of other types; Execute and Undo skip them,
        /// but their names still go into the comment.
        /// </summary>
        private readonly List<VQualified> mVehicleInformationList;

        private readonly VVehicleInformationCollection mVehicleInformationCollection;

        #region ctor
        public CmdDelVehicleInformation(VVehicleInformationCollection iVehicleInformationCollection, VVehicleInformation iVehicleInformation, ModelCategory iImpacts)
            : base(iVehicleInformationCollection, iImpacts)
        {
            mVehicleInformationCollection = iVehicleInformationCollection;
            mVehicleInformationList = new List<VQualified>();
            mVehicleInformationList.Add(iVehicleInformation);
            InitializeComment();
        }

        public CmdDelVehicleInformation(VVehicleInformationCollection iVehicleInformationCollection, List<VQualified> iVehicleInformationList, ModelCategory iImpacts)
            : base(iVehicleInformationCollection, iImpacts)
        {
            mVehicleInformationCollection = iVehicleInformationCollection;
            // The caller's list is stored by reference, not copied, so later edits to it reach
            // Execute and Undo, but not the comment built here.
            mVehicleInformationList = iVehicleInformationList;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mVehicleInformationCollection == null) return false;
            if (mVehicleInformationList == null) return false;

            for (int i = 0; i < mVehicleInformationList.Count; i++)
            {
                VVehicleInformation lVehicleInformation = mVehicleInformationList[i] as VVehicleInformation;

                // Entries that fail the cast are skipped, and the method still reports success.
                if (lVehicleInformation != null)
                {
                    mVehicleInformationCollection.Remove(lVehicleInformation);
                }
            }

            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mVehicleInformationCollection == null) return false;
            if (mVehicleInformationList == null) return false;

            // Walks backwards, mirroring Execute's forward removal order.
            for (int i = mVehicleInformationList.Count - 1; i >= 0; i--)
            {
                VVehicleInformation lVehicleInformation = mVehicleInformationList[i] as VVehicleInformation;

                if (lVehicleInformation != null)
                {
                    mVehicleInformationCollection.Add(lVehicleInformation);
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
            // label plus its quoted name.
            if (mVehicleInformationList == null || mVehicleInformationList.Count <= 0)
            {
                return;
            }
            else if (mVehicleInformationList.Count == 1)
            {
                Comment = "Vehicle Information '" + ModelHelpers.GetLongShortName(mVehicleInformationList[0]) + "'";
            }
            else
            {
                // Emptying Comment lets the first loop pass write "Vehicle Informations" with the
                // first name, and later passes append; names V1 and V2 give "Vehicle Informations
                // 'V1', 'V2'".
                Comment = String.Empty;

                for (int lCount = 0; lCount < mVehicleInformationList.Count; lCount++)
                {
                    if (String.IsNullOrEmpty(Comment) == true)
                    {
                        Comment = "Vehicle Informations '" + ModelHelpers.GetLongShortName(mVehicleInformationList[lCount]) + "'";
                    }
                    else
                    {
                        Comment += ", " + "'" + ModelHelpers.GetLongShortName(mVehicleInformationList[lCount]) + "'";
                    }
                }
            }
        }

        #endregion internals
    }
}
