/*
 * Undoable command that changes a DTC link either as an item of a DTC proxy collection or as the
 * short-name reference of a DTC connector. For a collection the caller must pass the old link
 * through the second constructor, because Execute locates it with IndexOf and overwrites that
 * slot, while Undo locates the new link and puts the old one back. For a connector the old
 * reference is read during Execute instead. Other parent types make both methods return false.
 */
using System;

using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDtcLink : Command
    {
        /// <summary>
        /// Set by the four-argument constructor for collection parents, or by Execute for connector
        /// parents.
        /// </summary>
        private VDtcLink mOldDtcLink;
        private readonly VDtcLink mNewDtcLink;
        private readonly VOdxElement mParent;

        public CmdSetDtcLink(VOdxElement iParent, VDtcLink iNewDtcLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDtcLink = iNewDtcLink;

            InitializeComment();
        }

        /// <summary>
        /// Needed for collection parents: with the three-argument constructor the old link stays
        /// null and Execute returns false for them.
        /// </summary>
        public CmdSetDtcLink(VOdxElement iParent, VDtcLink iNewDtcLink, VDtcLink iOldDtcLink, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDtcLink = iNewDtcLink;
            mOldDtcLink = iOldDtcLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent is VDtcProxyCollection)
            {
                // Both links are required for a collection because the change is a lookup and
                // replace, not an append.
                if(mOldDtcLink == null) return false;
                if(mNewDtcLink == null) return false;
                int theIndex = ((VDtcProxyCollection)mParent).IndexOf(mOldDtcLink);
                // A link not found in the collection gives a negative index, and the command fails
                // without changes.
                if(theIndex < 0) return false;

                ((VDtcProxyCollection)mParent)[theIndex] = mNewDtcLink;   
            }
            else if (mParent is VDtcConnector)
            {
                // For a connector parent the current reference is read here, replacing any old
                // link given to the constructor.
                mOldDtcLink = ((VDtcConnector)mParent).GetDtcSnref();
                ((VDtcConnector)mParent).SetDtcSnref(mNewDtcLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VDtcProxyCollection)
            {
                if(mOldDtcLink == null) return false;
                if(mNewDtcLink == null) return false;
                // Undo looks up the new link, so if it has been removed from the collection since
                // Execute, Undo returns false.
                int theIndex = ((VDtcProxyCollection)mParent).IndexOf(mNewDtcLink);
                if (theIndex < 0) return false;
    
                ((VDtcProxyCollection)mParent)[theIndex] = mOldDtcLink;
            }
            else if (mParent is VDtcConnector)
            {
                ((VDtcConnector)mParent).SetDtcSnref(mOldDtcLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Dtc-Link";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
