/*
 * Adds an ECU variant link to its collection as an undoable command: Execute adds the held link
 * and Undo removes it. Both return false and leave the collection unchanged when the collection or
 * the link is null.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewEcuVariantLink</c> requests the Model Engine to create a new link in the ECU-Variant link collection.
	/// </summary>
	public class CmdNewEcuVariantLink : Command
	{
		#region Fields

		private readonly VEcuVariantLink mEcuVariantLink;
		private readonly VEcuVariantLinkCollection mEcuVariantLinkCollection;

		#endregion

		#region Constructors

		public CmdNewEcuVariantLink(VEcuVariantLinkCollection iEcuVariantLinkCollection, VEcuVariantLink iEcuVariantLink, ModelCategory iImpacts)
			: base(iEcuVariantLinkCollection, iImpacts)
		{
			mEcuVariantLinkCollection = iEcuVariantLinkCollection;
			mEcuVariantLink = iEcuVariantLink;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mEcuVariantLinkCollection == null)
				return false;

			if (mEcuVariantLink == null)
				return false;

			mEcuVariantLinkCollection.Add(mEcuVariantLink);

			return true;
		}

		public override Boolean Undo()
		{
			if (mEcuVariantLinkCollection == null)
				return false;

			if (mEcuVariantLink == null)
				return false;

			mEcuVariantLinkCollection.Remove(mEcuVariantLink);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Adding a Link to an EcuVariant";
		}

		public override void InitializeComment()
		{
			// Starts empty, so a null link, a link without a target, or a target whose GetAsSnref
			// is null leaves no comment text.
			Comment = string.Empty;
			if (mEcuVariantLink != null)
			{
				if (mEcuVariantLink.HasLink())
				{
					// Only in this case does the comment become the SNREF's short name, e.g. an
					// SNREF with short name V gives "V".
					if (mEcuVariantLink.GetLink().GetAsSnref() != null)
						Comment = mEcuVariantLink.GetLink().GetAsSnref().GetShortName();
				}
			}
		}

		#endregion
	}
}
