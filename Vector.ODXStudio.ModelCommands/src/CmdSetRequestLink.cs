/*
 * Replaces the request link of a diagnostic service as an undoable command. Execute reads the
 * service's current request link and keeps it before setting the new one, and Undo sets that kept
 * link back. The command is named Setting of RequestLink and has an empty comment.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	//-----------------------------------------------------------------
	//  CmdSetRequestLink
	//-----------------------------------------------------------------
	public class CmdSetRequestLink : Command
	{
        #region members
        /// <summary>
        /// Not readonly because Execute overwrites it with the link actually present on the
        /// service.
        /// </summary>
        private VRequestLink mOldRequestLink;
        private readonly VRequestLink mNewRequestLink;
        private readonly VDiagService mParent;
		#endregion

		public CmdSetRequestLink(
			VDiagService iParent,
			VRequestLink iNewRequestLink,
            VRequestLink iOldRequestLink, 
			ModelCategory iImpacts
		)
		: base(iParent, iImpacts)
		{
            this.mParent = iParent;
            this.mNewRequestLink = iNewRequestLink;
            // The old link passed in is what Undo restores only if Undo runs before any Execute;
            // Execute replaces it.
            this.mOldRequestLink = iOldRequestLink;

			this.InitializeComment();
		}

		#region implemenation of abstract methods
		/// <summary>
		///Execute.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Execute()
		{
            if (this.mParent == null) { return false; }

            // Read just before the change, so Undo restores the link the service really had when
            // the command ran.
            this.mOldRequestLink = this.mParent.GetRequestRef();
            this.mParent.SetRequestRef(this.mNewRequestLink);

			return true;
		}
		/// <summary>
		///Undo.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Undo()
		{

            this.mParent.SetRequestRef(this.mOldRequestLink);
			return true;

		}

		public override void InitializeCommandName()
		{
            this.CommandName = "Setting of RequestLink";
		}
		public override void InitializeComment()
		{
            this.Comment = string.Empty;
		}
		#endregion implemenation of abstract methods

	} // end class CmdSetrequestLink
} // end namespace Vector.ODXStudio.ModelCommands
