/*
 * Deletes one or more physical vehicle links from their collection as an undoable command and
 * builds a Comment naming them with a count. The constructors fill mPhysicalVehicleLinkList and
 * compute Comment once. Execute removes each listed link, and Undo adds them back in reverse list
 * order. Execute and Undo read only the two readonly fields, so repeated Execute and Undo cycles
 * act on the same links.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelPhysicalVehicleLink : Command
    {
        /// <summary>
        /// Entries are VQualified; only those that are VPhysicalVehicleLink are removed or
        /// restored, and the rest are ignored.
        /// </summary>
        readonly List<VODXToolset.ODX220Model.VQualified> mPhysicalVehicleLinkList;
        readonly VODXToolset.ODX220Model.VPhysicalVehicleLinkCollection mPhysicalVehicleLinkCollection;

        /// <summary>
        /// One link is wrapped in a one-element list so the remaining methods need no single-item
        /// branch.
        /// </summary>
        public CmdDelPhysicalVehicleLink(VODXToolset.ODX220Model.VPhysicalVehicleLinkCollection iPhysicalVehicleLinkCollection,
                                      VODXToolset.ODX220Model.VPhysicalVehicleLink iPhysicalVehicleLink,
                                      ModelCategory iImpacts)
            : base(iPhysicalVehicleLinkCollection, iImpacts)
        {
            mPhysicalVehicleLinkCollection = iPhysicalVehicleLinkCollection;

            mPhysicalVehicleLinkList = new List<VODXToolset.ODX220Model.VQualified>
                                           {
                                               iPhysicalVehicleLink
                                           };

            InitializeComment();
        }

        /// <summary>
        /// Stores the passed list by reference. Edits to it after construction change what Execute
        /// and Undo process, but not the Comment already built.
        /// </summary>
        public CmdDelPhysicalVehicleLink(VODXToolset.ODX220Model.VPhysicalVehicleLinkCollection iPhysicalVehicleLinkCollection,
                                      List<VODXToolset.ODX220Model.VQualified> iPhysicalVehicleLinkList,
                                      ModelCategory iImpacts)
            : base(iPhysicalVehicleLinkCollection, iImpacts)
        {
            mPhysicalVehicleLinkCollection = iPhysicalVehicleLinkCollection;
            mPhysicalVehicleLinkList = iPhysicalVehicleLinkList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Fails with false, changing nothing, when either field is null.
            if (mPhysicalVehicleLinkCollection == null)
            {
                return false;
            }
            if (mPhysicalVehicleLinkList == null)
            {
                return false;
            }

            for (int i = 0; i < mPhysicalVehicleLinkList.Count; i++)
            {
                // Entries of any other type come back null from the as cast and are skipped.
                VODXToolset.ODX220Model.VPhysicalVehicleLink lPhysicalVehicleLink = mPhysicalVehicleLinkList[i] as VODXToolset.ODX220Model.VPhysicalVehicleLink;
                if (lPhysicalVehicleLink != null)
                {
                    mPhysicalVehicleLinkCollection.Remove(lPhysicalVehicleLink);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mPhysicalVehicleLinkCollection == null)
            {
                return false;
            }
            if (mPhysicalVehicleLinkList == null)
            {
                return false;
            }

            // Re-adds in the reverse order of removal. No original index is kept, so placement
            // depends on Add.
            for (int i = mPhysicalVehicleLinkList.Count - 1; i >= 0; i--)
            {
                VODXToolset.ODX220Model.VPhysicalVehicleLink lPhysicalVehicleLink = mPhysicalVehicleLinkList[i] as VODXToolset.ODX220Model.VPhysicalVehicleLink;
                if (lPhysicalVehicleLink != null)
                {
                    mPhysicalVehicleLinkCollection.Add(lPhysicalVehicleLink);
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
            // No Comment is set for a null or empty list.
            if ((mPhysicalVehicleLinkList != null) && (mPhysicalVehicleLinkList.Count > 0))
            {
                if (mPhysicalVehicleLinkList.Count == 1)
                {
                    Comment = "Physical Vehicle Link '" + ModelHelpers.GetLongShortName(mPhysicalVehicleLinkList[0]) + "'";
                }
                else
                {
                    // The plural form starts with the count. Example: links A, B and C give "3
                    // Physical Vehicle Links 'A', 'B', 'C'".
                    Comment = "" + mPhysicalVehicleLinkList.Count + " ";
                    for (int i = 0; i < mPhysicalVehicleLinkList.Count; i++)
                    {
                        // Index zero gets the prefix and an opening quote. Every later item is
                        // preceded by a comma and its own opening quote, and each name is closed
                        // with a quote on the line below.
                        if (i == 0)
                        {
                            Comment += "Physical Vehicle Links '";
                        }
                        else
                        {
                            Comment += ", '";
                        }
                        Comment = Comment + ModelHelpers.GetLongShortName(mPhysicalVehicleLinkList[i]) + "'";
                    }
                }
            }
        }
        #endregion
    }
}
