/*
 * Undoable command that edits a VVehicleConnectorPinLinkCollection holding one or two entries. It
 * can replace the entry at index 0 or 1, add a second entry, or remove the second entry. Execute
 * rejects collections with fewer than one or more than two entries, indexes outside 0..1, and
 * removal of the first entry. It then records what was there, so that Undo can tell which of the
 * three cases to reverse. The command name is set in the constructor from the index and from
 * whether a new link is given.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetVehicleConnectorPinLink : Command
    {
        public CmdSetVehicleConnectorPinLink(VVehicleConnectorPinLinkCollection iParent, int iIndex,
            VVehicleConnectorPinLink iNewVehicleConnectorPinLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mIndex = iIndex;
            mNewVehicleConnectorPinLink = iNewVehicleConnectorPinLink;

            InitializeCommandName();
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Only one or two entries are handled. An empty or larger collection makes Execute
            // fail.
            if (mParent.Count() < 1 || mParent.Count() > 2)
            {
                return false;
            }

            if (mIndex < 0 || mIndex > 1)
            {
                return false;
            }

            // A null new link means "remove the second entry". The first entry can never be
            // removed, and neither can a second entry that does not exist.
            if (mNewVehicleConnectorPinLink == null)
            {
                if (mIndex == 0 || mParent.Count() < 2)
                {
                    return false;
                }

                // The Clone result is kept before Remove so that Undo can add it back after the
                // entry is gone.
                mOldVehicleConnectorPinLink = mParent[1].Clone(mParent);
                mParent.Remove(mParent[1]);
            }
            else
            {
                // Index 1 on a single-entry collection means "append a second entry". The null old
                // link marks this case for Undo.
                if (mParent.Count() == 1 && mIndex == 1)
                {
                    mOldVehicleConnectorPinLink = null;
                    mParent.Add(mNewVehicleConnectorPinLink);
                }
                else
                {
                    mOldVehicleConnectorPinLink = mParent[mIndex];
                    mParent[mIndex] = mNewVehicleConnectorPinLink;
                }
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            // Reverses the removal case: after Execute removed the second entry the count is 1, so
            // the saved link is added back.
            if (mParent.Count() == 1 && mIndex == 1 && mNewVehicleConnectorPinLink == null)
            {
                if (mOldVehicleConnectorPinLink != null)
                {
                    mParent.Add(mOldVehicleConnectorPinLink);
                }
                else
                {
                    return false;
                }
            }
            else if (mParent.Count() == 2 && mIndex == 1 && mOldVehicleConnectorPinLink == null)
            {
                // Reverses the append case: the second entry that Execute added is removed, and
                // the null old link identifies this case.
                mParent.Remove(mParent[1]);
            }
            else
            {
                // Otherwise Execute replaced an entry in place, so the old one is written back at
                // the same index. Example: index 0 on a two-entry collection restores the first
                // entry.
                mParent[mIndex] = mOldVehicleConnectorPinLink;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            if (mIndex == 0)
            {
                CommandName = "Setting of first VehicleConnectorPinLink";
            }
            else if(mNewVehicleConnectorPinLink != null)
            {
                CommandName = "Setting of second VehicleConnectorPinLink";
            }
            else
            {
                CommandName = "Deleting of second VehicleConnectorPinLink";
            }
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }

        private VVehicleConnectorPinLink mOldVehicleConnectorPinLink;
        private readonly VVehicleConnectorPinLink mNewVehicleConnectorPinLink;
        private readonly int mIndex;
        private readonly VVehicleConnectorPinLinkCollection mParent;
    }
}
