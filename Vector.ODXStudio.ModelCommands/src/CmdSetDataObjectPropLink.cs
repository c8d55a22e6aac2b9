/*
 * Swaps the data-object-prop link held by one of eight element kinds and keeps the link it
 * replaced so that Undo can put it back. Execute tests the parent's runtime type, reads the
 * current link through that type's getter, and then writes the new link through the matching
 * setter. Undo runs the same type tests and writes the saved link back. For VPhysConst, VLengthKey
 * and VSystem, the new link's ODX tag is set from its ref or snref kind before it is stored. Undo
 * relies on Execute having run first, because only Execute fills the saved old link.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set a DataObjectPropRef or DataObjectPropSnref
    /// </summary>
    public class CmdSetDataObjectPropLink : Command
    {
        /// <summary>
        /// Stays null until Execute runs; Execute fills it with the link the parent held before,
        /// and Undo writes that link back.
        /// </summary>
        private VDataObjectPropLink mOldDataObjectPropLink;
        /// <summary>
        /// SwitchOdxTag can change this link's ODX tag in place before it is stored.
        /// </summary>
        private readonly VDataObjectPropLink mNewDataObjectPropLink;
        /// <summary>
        /// The runtime type of this element decides which getter and setter pair Execute and Undo
        /// use.
        /// </summary>
        private readonly VOdxElement mParent;

        public CmdSetDataObjectPropLink(
            VOdxElement iParent,
            VDataObjectPropLink iNewDataObjectPropLink,
            ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDataObjectPropLink = iNewDataObjectPropLink;
        }

        public override bool Execute()
        {
            // The type tests run in this order and the first match wins, so an element of several
            // listed types only takes the earliest branch. Undo must test the same set of types so
            // that it restores through the same setter.
            if (mParent is VComparam)
            {
                mOldDataObjectPropLink = (mParent as VComparam).GetDataObjectPropRef();
                (mParent as VComparam).SetDataObjectPropRef(mNewDataObjectPropLink);
            }
            else if (mParent is VConfigItem)
            {
                mOldDataObjectPropLink = (mParent as VConfigItem).GetDataObjectPropLink();
                (mParent as VConfigItem).SetDataObjectPropLink(mNewDataObjectPropLink);
            }
            else if (mParent is VDetermineNumberOfItems)
            {
                mOldDataObjectPropLink = (mParent as VDetermineNumberOfItems).GetDataObjectPropRef();
                (mParent as VDetermineNumberOfItems).SetDataObjectPropRef(mNewDataObjectPropLink);
            }
            else if (mParent is VPhysConst)
            {
                // The tag is set before the link is stored, so these three parents get a link
                // already tagged DATA_OBJECT_PROP_REF or DATA_OBJECT_PROP_SNREF.
                SwitchOdxTag();
                mOldDataObjectPropLink = (mParent as VPhysConst).GetDataObjectPropLink();
                (mParent as VPhysConst).SetDataObjectPropLink(mNewDataObjectPropLink);
            }
            else if (mParent is VLengthKey)
            {
                SwitchOdxTag();
                mOldDataObjectPropLink = (mParent as VLengthKey).GetDataObjectPropLink();
                (mParent as VLengthKey).SetDataObjectPropLink(mNewDataObjectPropLink);
            }
            else if (mParent is VSwitchKey)
            {
                mOldDataObjectPropLink = (mParent as VSwitchKey).GetDataObjectPropRef();
                (mParent as VSwitchKey).SetDataObjectPropRef(mNewDataObjectPropLink);
            }
            else if (mParent is VSystem)
            {
                SwitchOdxTag();
                mOldDataObjectPropLink = (mParent as VSystem).GetDataObjectPropLink();
                (mParent as VSystem).SetDataObjectPropLink(mNewDataObjectPropLink);
            }
            else if (mParent is VTable)
            {
                // For a table the link goes into the key DOP ref slot, not a general DOP link.
                mOldDataObjectPropLink = (mParent as VTable).GetKeyDopRef();
                (mParent as VTable).SetKeyDopRef(mNewDataObjectPropLink);
            }
            else
            {
                // No type matched, so nothing was read or written and no comment is built.
                return false;
            }
            InitializeComment();
            return true;
        }

        /// <summary>
        /// Tags the new link by its kind: a ref gets DATA_OBJECT_PROP_REF, a snref gets
        /// DATA_OBJECT_PROP_SNREF, and a link that is neither keeps its current tag. The new link
        /// must not be null when this runs.
        /// </summary>
        private void SwitchOdxTag()
        {
            if (mNewDataObjectPropLink.IsDataObjectPropRef())
            {
                mNewDataObjectPropLink.SetOdxTag(VOdxTagEnum.DATA_OBJECT_PROP_REF);
            }
            else if (mNewDataObjectPropLink.IsDataObjectPropSnref())
            {
                mNewDataObjectPropLink.SetOdxTag(VOdxTagEnum.DATA_OBJECT_PROP_SNREF);
            }
        }

        /// <summary>
        /// Writes the link saved by Execute back through the same setter that Execute used, chosen
        /// by the same type tests.
        /// </summary>
        public override bool Undo()
        {
            if (mParent is VComparam)
            {
                (mParent as VComparam).SetDataObjectPropRef(mOldDataObjectPropLink);
            }
            else if (mParent is VConfigItem)
            {
                (mParent as VConfigItem).SetDataObjectPropLink(mOldDataObjectPropLink);
            }
            else if (mParent is VDetermineNumberOfItems)
            {
                (mParent as VDetermineNumberOfItems).SetDataObjectPropRef(mOldDataObjectPropLink);
            }
            else if (mParent is VPhysConst)
            {
                (mParent as VPhysConst).SetDataObjectPropLink(mOldDataObjectPropLink);
            }
            else if (mParent is VLengthKey)
            {
                (mParent as VLengthKey).SetDataObjectPropLink(mOldDataObjectPropLink);
            }
            else if (mParent is VSwitchKey)
            {
                (mParent as VSwitchKey).SetDataObjectPropRef(mOldDataObjectPropLink);
            }
            else if (mParent is VSystem)
            {
                (mParent as VSystem).SetDataObjectPropLink(mOldDataObjectPropLink);
            }
            else if (mParent is VTable)
            {
                (mParent as VTable).SetKeyDopRef(mOldDataObjectPropLink);
            }
            else
            {
                // Returns false, without any change, for the same parent types that Execute
                // rejects.
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Dop Ref";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
