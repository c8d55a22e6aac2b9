using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes ECU variant links; undo appends them at the end of the
	/// collection, not at their old positions.
	/// </summary>
	public class CmdDelEcuVariantLink : Command
	{
		/// <summary>
		/// Entries that are not VEcuVariantLink are skipped by Execute and Undo.
		/// </summary>
		private readonly List<VOdxElement> mEcuVariantLinkList;
		private readonly VEcuVariantLinkCollection mEcuVariantLinkCollection;

		public CmdDelEcuVariantLink(VEcuVariantLinkCollection iEcuVariantLinkCollection, VEcuVariantLink iEcuVariantLink, ModelCategory iImpacts)
			: base(iEcuVariantLinkCollection, iImpacts)
		{
			mEcuVariantLinkCollection = iEcuVariantLinkCollection;

			// attribute initializing

			mEcuVariantLinkList = new List<VOdxElement>();
			// Wrapped in a list so both constructors share one code path.
			mEcuVariantLinkList.Add(iEcuVariantLink);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEcuVariantLink class.
		/// </summary>
		/// <param name="iEcuVariantLinkCollection">Collection the EcuVariantLinks are deleted from.</param>
		/// <param name="iEcuVariantLinkList">List of EcuVariantLink to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuVariantLink(VEcuVariantLinkCollection iEcuVariantLinkCollection, List<VOdxElement> iEcuVariantLinkList, ModelCategory iImpacts)
			: base(iEcuVariantLinkCollection, iImpacts)
		{
			mEcuVariantLinkCollection = iEcuVariantLinkCollection;
			// The caller's list is stored by reference, not copied.
			mEcuVariantLinkList = iEcuVariantLinkList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EcuVariantLink
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuVariantLinkCollection == null)
			{
				return false;
			}

			if (mEcuVariantLinkList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEcuVariantLinkList.Count; i++)
			{
				VEcuVariantLink ecuVariantLink = mEcuVariantLinkList[i] as VEcuVariantLink;
				if (ecuVariantLink != null)
				{
					mEcuVariantLinkCollection.Remove(ecuVariantLink);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuVariantLink
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuVariantLinkCollection == null)
			{
				return false;
			}

			if (mEcuVariantLinkList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEcuVariantLinkList.Count - 1; i >= 0; i--)
			{
				VEcuVariantLink ecuVariantLink = mEcuVariantLinkList[i] as VEcuVariantLink;
				if (ecuVariantLink != null)
				{
					mEcuVariantLinkCollection.Add(ecuVariantLink);
				}
			}

			return true;
		}

		/// <summary>
		/// Initializes CommandName member variable.
		/// </summary>
		public override void InitializeCommandName()
		{
			this.CommandName = "Delete";
		}

		/// <summary>
		/// Initializes Comment member variable with default value.
		/// </summary>
		public override void InitializeComment()
		{
			// The history text shows singular or plural only, with no names.
			if (mEcuVariantLinkList != null && mEcuVariantLinkList.Count > 0)
			{
				if (mEcuVariantLinkList.Count == 1)
				{
					this.Comment = ("ECU Variant Link");
				}
				else
				{
					this.Comment = ("ECU Variant Links");
				}
			}
		}
	}
}
