/*
 * Sets or replaces an in-param-if link as an undoable command, in two modes chosen by the runtime
 * type of the parent. For a link collection, given through the second constructor with both the
 * old and new links, Execute replaces the old link at its index with the new one. Undo then finds
 * the new link and puts the old one back. For the single-link owners (function in-param,
 * precondition state ref, read param value, state transition ref, write diag comm connector and
 * write param value), Execute records the current link before writing the new one, and Undo writes
 * the recorded link back. The comment is always empty.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of a <see cref="VInParamIfLink" />.
    /// </summary>
    public class CmdSetInParamIfLink : Command
    {
        /// <summary>
        /// For a collection this is the link to replace, passed in by the caller. For a single-link
        /// owner, Execute overwrites it with the link it reads from the element.
        /// </summary>
        private VInParamIfLink mOldInParamIfLink;
        private readonly VInParamIfLink mNewInParamIfLink;
        private readonly VOdxElement mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetInParamIfLink"/>
        public CmdSetInParamIfLink(VOdxElement iParent, VInParamIfLink iNewInParamIfLink, ModelCategory iImpacts) 
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewInParamIfLink = iNewInParamIfLink;
            // Starts as null; the single-link branches of Execute fill it in.
            mOldInParamIfLink = null;
            InitializeComment();
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetInParamIfLink"/>
        public CmdSetInParamIfLink(VInParamIfLinkCollection iParent, VInParamIfLink iNewInParamIfLink, VInParamIfLink iOldInParamIfLink, ModelCategory iImpacts)
            : base((VOdxElement)iParent, iImpacts)
        {
            mParent = iParent;
            mNewInParamIfLink = iNewInParamIfLink;
            mOldInParamIfLink = iOldInParamIfLink;
            InitializeComment();
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // In collection mode both links must be present and the old one must be in the
            // collection. Otherwise nothing changes and false is returned.
            if (mParent is VInParamIfLinkCollection)
            {
                if (mOldInParamIfLink == null)
                    return false;

                if (mNewInParamIfLink == null)
                    return false;

                // IndexOf finds the slot to overwrite, so the new link takes the old one's
                // position; for example, an old link at index 2 is replaced at index 2.
                int pos = ((VInParamIfLinkCollection)mParent).IndexOf(mOldInParamIfLink);
                if (pos < 0)
                    return false;

                ((VInParamIfLinkCollection)mParent)[pos] = mNewInParamIfLink;
                // Returns directly because the caller supplied the old link, so nothing needs to
                // be read from the element.
                return true;
            }
            else if (mParent is VFunctionInParam)
            {
                // Function in-params use the Snref accessor pair instead of GetInParamIfLink and
                // SetInParamIfLink.
                mOldInParamIfLink = ((VFunctionInParam)mParent).GetInParamIfSnref();
                ((VFunctionInParam)mParent).SetInParamIfSnref(mNewInParamIfLink);
            }
            else if (mParent is VPreConditionStateRef)
            {
                mOldInParamIfLink = ((VPreConditionStateRef)mParent).GetInParamIfLink();
                ((VPreConditionStateRef)mParent).SetInParamIfLink(mNewInParamIfLink);
            }
            else if (mParent is VReadParamValue)
            {
                mOldInParamIfLink = ((VReadParamValue)mParent).GetInParamIfLink();
                ((VReadParamValue)mParent).SetInParamIfLink(mNewInParamIfLink);
            }
            else if (mParent is VStateTransitionRef)
            {
                mOldInParamIfLink = ((VStateTransitionRef)mParent).GetInParamIfLink();
                ((VStateTransitionRef)mParent).SetInParamIfLink(mNewInParamIfLink);
            }
            else if (mParent is VWriteDiagCommConnector)
            {
                mOldInParamIfLink = ((VWriteDiagCommConnector)mParent).GetInParamIfLink();
                ((VWriteDiagCommConnector)mParent).SetInParamIfLink(mNewInParamIfLink);
            }
            else if (mParent is VWriteParamValue)
            {
                mOldInParamIfLink = ((VWriteParamValue)mParent).GetInParamIfLink();
                ((VWriteParamValue)mParent).SetInParamIfLink(mNewInParamIfLink);
            }
            else
                return false;

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mParent is VInParamIfLinkCollection)
            {
                if (mOldInParamIfLink == null)
                    return false;

                if (mNewInParamIfLink == null)
                    return false;

                // Undo searches for the new link because Execute put it where the old link was,
                // and false is returned when it is no longer there.
                int pos = ((VInParamIfLinkCollection)mParent).IndexOf(mNewInParamIfLink);
                if (pos < 0)
                    return false;

                ((VInParamIfLinkCollection)mParent)[pos] = mOldInParamIfLink;
                return true;
            }
            else if (mParent is VFunctionInParam)
            {
                ((VFunctionInParam)mParent).SetInParamIfSnref(mOldInParamIfLink);
            }
            else if (mParent is VPreConditionStateRef)
            {
                ((VPreConditionStateRef)mParent).SetInParamIfLink(mOldInParamIfLink);
            }
            else if (mParent is VReadParamValue)
            {
                ((VReadParamValue)mParent).SetInParamIfLink(mOldInParamIfLink);
            }
            else if (mParent is VStateTransitionRef)
            {
                ((VStateTransitionRef)mParent).SetInParamIfLink(mOldInParamIfLink);
            }
            else if (mParent is VWriteDiagCommConnector)
            {
                ((VWriteDiagCommConnector)mParent).SetInParamIfLink(mOldInParamIfLink);
            }
            else if (mParent is VWriteParamValue)
            {
                ((VWriteParamValue)mParent).SetInParamIfLink(mOldInParamIfLink);
            }
            else
                return false;

            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            // Collection mode is named as changing a link, and every other parent as setting one.
            if (mParent is VInParamIfLinkCollection)
            {
                CommandName = "Changing a InParamIf Link";
                return;
            }

            CommandName = "Setting of a InParamIf Link";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = String.Empty;
        }
    }
}
