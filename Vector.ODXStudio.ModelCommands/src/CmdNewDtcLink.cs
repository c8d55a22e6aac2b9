/*
 * Adds a DTC link to a DTC link collection as an undoable command: Execute adds the held link and
 * Undo removes it again. Both return false without changes when the collection or the link is
 * null.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewDtcLink</c> requests the Model Engine to create a new link in the DTC link collection.
	/// </summary>
	public class CmdNewDtcLink : Command
	{
		#region Fields

		private readonly VDtcLink mDtcLink;
		private readonly VDtcLinkCollection mDtcLinkCollection;

		#endregion

		#region Constructors

		public CmdNewDtcLink(VDtcLinkCollection iDtcLinkCollection, VDtcLink iDtcLink, ModelCategory iImpacts)
			: base(iDtcLinkCollection, iImpacts)
		{
			mDtcLinkCollection = iDtcLinkCollection;
			mDtcLink = iDtcLink;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mDtcLinkCollection == null)
				return false;

			if (mDtcLink == null)
				return false;

			mDtcLinkCollection.Add(mDtcLink);

			return true;
		}

		public override Boolean Undo()
		{
			if (mDtcLinkCollection == null)
				return false;

			if (mDtcLink == null)
				return false;

			mDtcLinkCollection.Remove(mDtcLink);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Adding a Link to a Dtc";
		}

		public override void InitializeComment()
		{
			// Reset first, so a null link, a link with no target, or a target whose GetAsSnref is
			// null leaves an empty comment; otherwise the comment is the short name read from that
			// SNREF.
			Comment = string.Empty;
			if (mDtcLink != null)
			{
				if (mDtcLink.HasLink())
				{
					if (mDtcLink.GetLink().GetAsSnref() != null)
						Comment = mDtcLink.GetLink().GetAsSnref().GetShortName();
				}
			}
		}

		#endregion
	}
}
