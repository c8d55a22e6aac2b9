/*
 * Sets one logical-link reference on either a function diag-comm connector or a group member,
 * recording the previous reference so Undo can put it back. The tag field chooses which reference
 * is touched: connectors always use their logical link ref, while group members use the physical
 * or functional resolution link ref named by the tag. Execute must run before Undo, because the
 * old reference is captured only in Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetLogicalLinkLink : Command
    {
        private VLogicalLinkLink mOldLogicalLinkLink;
        private readonly VLogicalLinkLink mNewLogicalLinkLink;
        private readonly VOdxElement mOdxElement;
        /// <summary>
        /// Defaults to LOGICAL_LINK_REF, which the connector constructor keeps; for a group member
        /// this default matches neither branch in Execute, so Execute returns false.
        /// </summary>
        private readonly VOdxTagEnum mOdxTagEnum = VOdxTagEnum.LOGICAL_LINK_REF;

        public CmdSetLogicalLinkLink(VFunctionDiagCommConnector iOdxElement, VLogicalLinkLink iNewLogicalLinkLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewLogicalLinkLink = iNewLogicalLinkLink;
        }

        /// <summary>
        /// The tag passed here decides whether Execute and Undo work on the physical or the
        /// functional resolution link ref of the group member.
        /// </summary>
        public CmdSetLogicalLinkLink(VGroupMember iOdxElement, VLogicalLinkLink iNewLogicalLinkLink, VOdxTagEnum iOdxTagEnum, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewLogicalLinkLink = iNewLogicalLinkLink;
            mOdxTagEnum = iOdxTagEnum;
        }

        public override bool Execute()
        {
            // The connector branch does not look at the tag at all.
            if (mOdxElement is VFunctionDiagCommConnector)
            {
                // The current reference is captured just before it is overwritten, so Undo
                // restores the value seen at Execute time, not at construction.
                mOldLogicalLinkLink = (mOdxElement as VFunctionDiagCommConnector).GetLogicalLinkRef();
                (mOdxElement as VFunctionDiagCommConnector).SetLogicalLinkRef(mNewLogicalLinkLink);
            }
            else if (mOdxElement is VGroupMember)
            {
                if (mOdxTagEnum.Equals(VOdxTagEnum.PHYS_RESOLUTION_LINK_REF))
                {
                    mOldLogicalLinkLink = (mOdxElement as VGroupMember).GetPhysResolutionLinkRef();
                    (mOdxElement as VGroupMember).SetPhysResolutionLinkRef(mNewLogicalLinkLink);
                }
                else if (mOdxTagEnum.Equals(VOdxTagEnum.FUNCT_RESOLUTION_LINK_REF))
                {
                    mOldLogicalLinkLink = (mOdxElement as VGroupMember).GetFunctResolutionLinkRef();
                    (mOdxElement as VGroupMember).SetFunctResolutionLinkRef(mNewLogicalLinkLink);
                }
                else
                    return false;
            }
            else
                return false;
            // Reached only when a reference was actually replaced.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mOdxElement is VFunctionDiagCommConnector)
            {
                (mOdxElement as VFunctionDiagCommConnector).SetLogicalLinkRef(mOldLogicalLinkLink);
            }
            else if (mOdxElement is VGroupMember)
            {
                if (mOdxTagEnum.Equals(VOdxTagEnum.PHYS_RESOLUTION_LINK_REF))
                {
                    (mOdxElement as VGroupMember).SetPhysResolutionLinkRef(mOldLogicalLinkLink);
                }
                else if (mOdxTagEnum.Equals(VOdxTagEnum.FUNCT_RESOLUTION_LINK_REF))
                {
                    (mOdxElement as VGroupMember).SetFunctResolutionLinkRef(mOldLogicalLinkLink);
                }
                else
                    return false;
            }
            else
                return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            // Example: a group-member command built with PHYS_RESOLUTION_LINK_REF gets "Setting of
            // PhysResolutionLink Reference"; any other tag, including the default, falls through
            // to the logical link name.
            if (mOdxTagEnum.Equals(VOdxTagEnum.PHYS_RESOLUTION_LINK_REF))
            {
                CommandName = "Setting of PhysResolutionLink Reference";
                return;
            }
            if (mOdxTagEnum.Equals(VOdxTagEnum.FUNCT_RESOLUTION_LINK_REF))
            {
                CommandName = "Setting of FunctResolutionLink Reference";
                return;
            }
            CommandName = "Setting of LogicalLink Reference";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
