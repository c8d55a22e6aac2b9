namespace Vector.ODXStudio.ModelCommands
{
	using System.Collections.Generic;
    using Vector.ODXStudio.ODXHelpers;
    using Vector.ODXStudio.Patterns;
	using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Delete additional audience(s) command
    /// </summary>
	public class CmdDelAdditionalAudience : Command
	{
		/// <summary>
		/// Items are kept as VQualified so the list overload can accept mixed lists; only
		/// VAdditionalAudience entries are acted on.
		/// </summary>
		private readonly List<VQualified> mAdditionalAudienceList;
		private readonly VAdditionalAudienceCollection mAdditionalAudienceCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelAdditionalAudience" /> class.
        /// </summary>
        /// <param name="iAdditionalAudienceCollection">Parent collection of additional audience(s)</param>
        /// <param name="iAdditionalAudience">Additional audience object which to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
		public CmdDelAdditionalAudience(VAdditionalAudienceCollection iAdditionalAudienceCollection, VAdditionalAudience iAdditionalAudience, ModelCategory iImpacts)
			: base(iAdditionalAudienceCollection, iImpacts)
		{
			this.mAdditionalAudienceCollection = iAdditionalAudienceCollection;
			// The single-item constructor wraps the audience in a one-element list so Execute and
			// Undo share one code path.
			this.mAdditionalAudienceList = new List<VQualified>();
			this.mAdditionalAudienceList.Add(iAdditionalAudience);
			this.InitializeComment();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelAdditionalAudience" /> class.
        /// </summary>
        /// <param name="iAdditionalAudienceCollection">Parent collection of additional audience(s)</param>
        /// <param name="iAdditionalAudienceList">List containing the additional audience(s) which are to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
		public CmdDelAdditionalAudience(VAdditionalAudienceCollection iAdditionalAudienceCollection, List<VQualified> iAdditionalAudienceList, ModelCategory iImpacts)
			: base(iAdditionalAudienceCollection, iImpacts)
		{
			this.mAdditionalAudienceCollection = iAdditionalAudienceCollection;
			// The caller's list is kept by reference, so changing it after construction changes
			// what Execute and Undo act on.
			this.mAdditionalAudienceList = iAdditionalAudienceList;
			this.InitializeComment();
		}

        /// <summary>
        /// Executes the command instance.
        /// </summary>
        /// <returns>true if command was executed successfully; false otherwise</returns>
		public override bool Execute()
		{
			if (this.mAdditionalAudienceCollection == null)
			{
				return false;
			}

            if (this.mAdditionalAudienceList == null)
            {
                return false;
            }

            // Entries that are not VAdditionalAudience are skipped silently, and the command still
            // reports success.
            for (int i = 0; i < this.mAdditionalAudienceList.Count; i++)
            {
                var obj = this.mAdditionalAudienceList[i] as VAdditionalAudience;
                if (obj != null)
                {
                    this.mAdditionalAudienceCollection.Remove(obj);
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
			if (this.mAdditionalAudienceCollection == null)
			{
				return false;
			}

            if (this.mAdditionalAudienceList == null)
            {
                return false;
            }

            // Audiences are re-added in reverse order of removal, appended to the end of the
            // collection rather than put back at their old positions.
            for (int i = this.mAdditionalAudienceList.Count - 1; i >= 0; i--)
            {
                var obj = this.mAdditionalAudienceList[i] as VAdditionalAudience;
                if (obj != null)
                {
                    this.mAdditionalAudienceCollection.Add(obj);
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
            if (this.mAdditionalAudienceList != null && this.mAdditionalAudienceList.Count > 0)
            {
                if (this.mAdditionalAudienceList.Count == 1)
                {
                    this.Comment = "Additional Audience '" + mAdditionalAudienceList[0].GetLongShortName() + "'";
                }
                else
                {
                    // The comment is built as a comma-separated list of quoted names, for example
                    // "Additional Audiences 'A', 'B'".
                    this.Comment = string.Empty;
                    for (int i = 0; i < mAdditionalAudienceList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(this.Comment))
                        {
                            this.Comment = "Additional Audiences '" + mAdditionalAudienceList[i].GetLongShortName() + "'";
                        }
                        else
                        {
                            this.Comment = this.Comment + ", '" + mAdditionalAudienceList[i].GetLongShortName() + "'";
                        }
                    }
                }
            }
		}
	}
}
