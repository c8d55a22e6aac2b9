namespace Vector.ODXStudio.ModelCommands
{
    using System.Collections.Generic;
    using Vector.ODXStudio.Patterns;
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Delete additional audience link(s) command
    /// </summary>
    public class CmdDelAdditionalAudienceLink : Command
    {
        /// <summary>
        /// Links are held as VOdxElement so the list overload accepts mixed lists; only
        /// VAdditionalAudienceLink entries are removed.
        /// </summary>
        private readonly List<VOdxElement> mAdditionalAudienceLinkList;
        private readonly VOdxElement mOdxElement;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelAdditionalAudienceLink" /> class.
        /// </summary>
        /// <param name="iOdxElement">Parent element of additional audience ref/link(s)</param>
        /// <param name="iAdditionalAudienceLink">Additional audience ref/link object which to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelAdditionalAudienceLink(VOdxElement iOdxElement, VAdditionalAudienceLink iAdditionalAudienceLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            this.mOdxElement = iOdxElement;
            this.mAdditionalAudienceLinkList = new List<VOdxElement>();
            this.mAdditionalAudienceLinkList.Add(iAdditionalAudienceLink);
            this.InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelAdditionalAudienceLink" /> class.
        /// </summary>
        /// <param name="iOdxElement">Parent element of additional audience ref/link(s)</param>
        /// <param name="iAdditionalAudienceLinkList">List containing the additional audience ref/link(s) which are to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelAdditionalAudienceLink(VOdxElement iOdxElement, List<VOdxElement> iAdditionalAudienceLinkList, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            this.mOdxElement = iOdxElement;
            this.mAdditionalAudienceLinkList = iAdditionalAudienceLinkList;
            this.InitializeComment();
        }

        /// <summary>
        /// Executes the command instance.
        /// </summary>
        /// <returns>true if command was executed successfully; false otherwise</returns>
        public override bool Execute()
        {
            if (this.mOdxElement == null)
            {
                return false;
            }

            // Only enabled or disabled audience ref collections are supported; any other parent
            // makes Execute fail without changing anything.
            if (!(this.mOdxElement is VEnabledAudienceRefCollection) && !(this.mOdxElement is VDisabledAudienceRefCollection))
            {
                return false;
            }

            if (this.mAdditionalAudienceLinkList == null)
            {
                return false;
            }

            // Entries that are not links are skipped, and the command still returns true.
            for (int i = 0; i < this.mAdditionalAudienceLinkList.Count; i++)
            {
                var obj = this.mAdditionalAudienceLinkList[i] as VAdditionalAudienceLink;
                if (obj != null)
                {
                    if (this.mOdxElement is VEnabledAudienceRefCollection)
                    {
                        ((VEnabledAudienceRefCollection) this.mOdxElement).Remove(obj);
                    }
                    else
                    {
                        ((VDisabledAudienceRefCollection)this.mOdxElement).Remove(obj);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Undoes the command instance.
        /// </summary>
        /// <returns>true if command was undone successfully; false otherwise</returns>
        public override bool Undo()
        {
            // Unlike Execute, Undo does not check the parent type, so a parent that is not an
            // enabled ref collection is cast as a disabled ref collection.
            if (this.mOdxElement == null)
            {
                return false;
            }

            if (this.mAdditionalAudienceLinkList == null)
            {
                return false;
            }

            // Links are re-added in reverse order and appended at the end, not put back at their
            // original positions.
            for (int i = this.mAdditionalAudienceLinkList.Count - 1; i >= 0; i--)
            {
                var obj = this.mAdditionalAudienceLinkList[i] as VAdditionalAudienceLink;
                if (obj != null)
                {
                    if (this.mOdxElement is VEnabledAudienceRefCollection)
                    {
                        ((VEnabledAudienceRefCollection)this.mOdxElement).Add(obj);
                    }
                    else
                    {
                        ((VDisabledAudienceRefCollection)this.mOdxElement).Add(obj);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Initializes the command instance name. This method should be called from the
        /// constructor of the derived class to initialize the AbstractCommand.Name property
        /// </summary>
        public override void InitializeCommandName()
        {
            this.CommandName = "Delete";
        }

        /// <summary>
        /// Initializes the comment. This methode should be called in the constructor
        /// of the derived class to initialize the AbstractCommand.Comment property.
        /// </summary>
        public override void InitializeComment()
        {
            if (this.mAdditionalAudienceLinkList != null && this.mAdditionalAudienceLinkList.Count > 0)
            {
                if (this.mAdditionalAudienceLinkList.Count == 1)
                {
                    // The comment gives only singular or plural and no link names.
                    this.Comment = "Additional Audience Link";
                }
                else
                {
                    this.Comment = "Additional Audience Links";
                }
            }
        }
    }
}
