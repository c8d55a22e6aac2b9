using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Deletes one or several  Ecu Shared Data Link</summary>
    public class CmdDelEcuSharedDataLink : Command
    {
        /// <summary>
        /// Typed as VOdxElement so mixed selections can be passed. Only entries that are
        /// VEcuSharedDataLink are acted on.
        /// </summary>
        private readonly List<VOdxElement> mEcuSharedDataLinkList;

        private readonly VEcuSharedDataLinkCollection mEcuSharedDataLinkCollection;

        #region Constructors

        /// <summary> Creates a command to delete one Ecu Shared Data Link</summary>
        /// <param name="iEcuSharedDataLinkCollection">Parent of the Ecu Shared Data Link</param>
        /// <param name="iEcuSharedDataLink">Ecu Shared Data Link definition to be deleted</param>
        /// <param name="iImpacts">The Impact of this command</param>
        public CmdDelEcuSharedDataLink(VEcuSharedDataLinkCollection iEcuSharedDataLinkCollection, VEcuSharedDataLink iEcuSharedDataLink, ModelCategory iImpacts)
            : base(iEcuSharedDataLinkCollection, iImpacts)
        {
            mEcuSharedDataLinkCollection = iEcuSharedDataLinkCollection;
            mEcuSharedDataLinkList = new List<VOdxElement>();
            // This wraps the single link so both constructors share the list-based Execute, Undo
            // and comment logic.
            mEcuSharedDataLinkList.Add(iEcuSharedDataLink);

            InitializeComment();
        }


        /// <summary> Creates a command to delete several Ecu Shared Data Links</summary>
        /// <param name="iEcuSharedDataLinkCollection">Parent of the Ecu Shared Data Link</param>
        /// <param name="iEcuSharedDataLinkList">List of Ecu Shared Data Link definitions to be deleted</param>
        /// <param name="iImpacts">The Impact of this command</param>
        public CmdDelEcuSharedDataLink(VEcuSharedDataLinkCollection iEcuSharedDataLinkCollection, List<VOdxElement> iEcuSharedDataLinkList, ModelCategory iImpacts)
            : base(iEcuSharedDataLinkCollection, iImpacts)
        {
            mEcuSharedDataLinkCollection = iEcuSharedDataLinkCollection;
            // The caller's list is stored by reference, so later changes to it also change what
            // Undo restores.
            mEcuSharedDataLinkList = iEcuSharedDataLinkList;

            InitializeComment();
        }

        #endregion
        #region Command

        public override bool Execute()
        {
            if (mEcuSharedDataLinkCollection == null) { return false; }
            if (mEcuSharedDataLinkList == null) { return false; }

            // Non-link and null entries are skipped silently, and the command still returns true.
            for (int i = 0; i < mEcuSharedDataLinkList.Count; i++)
            {
                VEcuSharedDataLink vEcuSharedDataLink = mEcuSharedDataLinkList[i] as VEcuSharedDataLink;
                if (vEcuSharedDataLink != null)
                {
                    mEcuSharedDataLinkCollection.Remove(vEcuSharedDataLink);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mEcuSharedDataLinkCollection == null) { return false; }
            if (mEcuSharedDataLinkList == null) { return false; }

            // Links are re-added at the end of the collection in reverse list order. Their former
            // positions are not kept.
            for (int i = mEcuSharedDataLinkList.Count - 1; i >= 0; i--)
            {
                VEcuSharedDataLink vEcuSharedDataLink = mEcuSharedDataLinkList[i] as VEcuSharedDataLink;
                if (vEcuSharedDataLink != null)
                {
                    mEcuSharedDataLinkCollection.Add(vEcuSharedDataLink);
                }
            }
            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            if (mEcuSharedDataLinkList != null)
            {
                if (mEcuSharedDataLinkList.Count > 0)
                {
                    // The text is the same for one or many links. An empty list leaves Comment
                    // unset.
                    Comment = "EcuSharedDataLink(s)";
                }
            }
        }
        #endregion
    }
}
