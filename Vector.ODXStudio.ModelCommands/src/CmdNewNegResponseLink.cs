/*
 * Adds a negative response link to a collection of such links as an undoable command, and removes
 * it again on undo. Execute appends the link at the end. Undo removes that same link object,
 * returning the collection to its earlier contents unless something else changed it between the
 * two calls. The command is named New and its comment is NegResponseLink.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	//-----------------------------------------------------------------
	//  CmdNew negative response
	//-----------------------------------------------------------------
	public class CmdNewNegResponseLink : Command
	{
		#region members
		private readonly VNegResponseLink mNegResponseLink;
		private readonly VNegResponseLinkCollection mNegResponseLinkCollection;
		#endregion

		public CmdNewNegResponseLink(
			VNegResponseLinkCollection iNegResponseLinkCollection,
            VNegResponseLink iNegResponseLink,
			ModelCategory impacts
			)
			: base(iNegResponseLinkCollection, impacts)
		{
			this.mNegResponseLinkCollection = iNegResponseLinkCollection;
			this.mNegResponseLink = iNegResponseLink;
			this.InitializeComment();
		}

		#region implemenation of abstract methods
		/// <summary>
		///Execute.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Execute()
		{
			{
				if (this.mNegResponseLinkCollection == null) { return false; }
				// A null link makes Execute return false with no change to the collection.
				if (this.mNegResponseLink == null) { return false; }

                // The link always goes after the existing entries.
                this.mNegResponseLinkCollection.Add(this.mNegResponseLink);
			}
			return true;
		}
		/// <summary>
		///Undo.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Undo()
		{
			{
				if (this.mNegResponseLinkCollection == null) { return false; }
                // The link is located by object, not by position, so intervening reordering does
                // not matter.
                this.mNegResponseLinkCollection.Remove(this.mNegResponseLink);
			}
			return true;
		}

		public override void InitializeCommandName()
		{
            this.CommandName = "New";
		}
		public override void InitializeComment()
		{
            this.Comment = "NegResponseLink";
		}
		#endregion
	} // end class CmdNewNegResponseLink
} // end namespace Vector.ODXStudio.ModelCommands
