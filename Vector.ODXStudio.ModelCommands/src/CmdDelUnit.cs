/*
 * Deletes units from a unit collection as an undoable command, and its Comment names the deleted
 * units. Each constructor records the collection and a unit list, then builds Comment from the
 * units' long-short names. Execute removes each list entry that is a VUnit, in list order. Undo
 * adds those units back in reverse order. A null collection or list makes either method return
 * false with no change.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelUnit.
    /// </summary>
    public class CmdDelUnit
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelUnit(VUnitCollection iUnitCollection, VUnit iUnit, ModelCategory iImpacts)
            : base(iUnitCollection, iImpacts)
        {
            // The single unit is wrapped in a new list so Execute, Undo and the Comment builder
            // always deal with a list.
            mUnitCollection = iUnitCollection;
            mUnitList = new List<VQualified>();
            mUnitList.Add(iUnit);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelUnit(VUnitCollection iUnitCollection, List<VQualified> iUnitList, ModelCategory iImpacts)
            : base(iUnitCollection, iImpacts)
        {
            mUnitCollection = iUnitCollection;
            // The caller's list is shared by reference, so changing it after construction changes
            // what Execute and Undo process.
            mUnitList = iUnitList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mUnitCollection == null)
                return false;
            if (mUnitList == null)
                return false;
            for (int i = 0; i < mUnitList.Count; i++)
            {
                // Entries that are not VUnit cast to null and are skipped, and the method still
                // returns true.
                VUnit tmpUnit = mUnitList[i] as VUnit;
                if (tmpUnit != null)
                {
                    mUnitCollection.Remove(tmpUnit);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mUnitCollection == null)
                return false;
            if (mUnitList == null)
                return false;
            // Units are re-added from the last list entry back to the first.
            for (int i = mUnitList.Count - 1; i >= 0; i--)
            {
                VUnit tmpUnit = mUnitList[i] as VUnit;
                if (tmpUnit != null)
                {
                    mUnitCollection.Add(tmpUnit);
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
            // A null or empty list leaves Comment as it was.
            if ((mUnitList != null) && (mUnitList.Count > 0))
            {
                if (mUnitList.Count == 1)
                {
                    Comment = "Unit '" + ModelHelpers.GetLongShortName(mUnitList[0]) + "'";
                }
                else
                {
                    // Unlike a single unit, several units get a count prefix before the names;
                    // e.g. units named U1 and U2 give "2 Units 'U1', 'U2'".
                    Comment = mUnitList.Count + " ";
                    for (int i = 0; i < mUnitList.Count; i++)
                    {
                        if (i == 0)
                        {
                            Comment = Comment + "Units '";
                        }
                        else
                        {
                            Comment = Comment + ", '";
                        }
                        Comment = Comment + ModelHelpers.GetLongShortName(mUnitList[i]) + "'";
                    }
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mUnitList;

        private readonly VUnitCollection mUnitCollection;

        #endregion
    }
}
