using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes ECU proxy links; undo appends them at the end of the
	/// collection, not at their old positions.
	/// </summary>
	public class CmdDelEcuProxyLink : Command
	{
		/// <summary>
		/// Held as VOdxElement; entries that are not VEcuProxyLink are skipped.
		/// </summary>
		private readonly List<VOdxElement> mEcuProxyLinkList;
		private readonly VEcuProxyLinkCollection mEcuProxyLinkCollection;

		public CmdDelEcuProxyLink(VEcuProxyLinkCollection iEcuProxyLinkCollection, VEcuProxyLink iEcuProxyLink, ModelCategory iImpacts)
			: base(iEcuProxyLinkCollection, iImpacts)
		{
			mEcuProxyLinkCollection = iEcuProxyLinkCollection;

			// attribute initializing

			mEcuProxyLinkList = new List<VOdxElement>();
			// Wrapped in a list so both constructors share one code path.
			mEcuProxyLinkList.Add(iEcuProxyLink);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEcuProxyLink class.
		/// </summary>
		/// <param name="iEcuProxyLinkCollection">Collection the EcuProxyLinks are deleted from.</param>
		/// <param name="iEcuProxyLinkList">List of EcuProxyLink to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuProxyLink(VEcuProxyLinkCollection iEcuProxyLinkCollection, List<VOdxElement> iEcuProxyLinkList, ModelCategory iImpacts)
			: base(iEcuProxyLinkCollection, iImpacts)
		{
			mEcuProxyLinkCollection = iEcuProxyLinkCollection;
			// The caller's list is stored by reference, not copied.
			mEcuProxyLinkList = iEcuProxyLinkList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EcuProxyLink
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuProxyLinkCollection == null)
			{
				return false;
			}

			if (mEcuProxyLinkList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEcuProxyLinkList.Count; i++)
			{
				VEcuProxyLink EcuProxyLink = mEcuProxyLinkList[i] as VEcuProxyLink;
				if (EcuProxyLink != null)
				{
					mEcuProxyLinkCollection.Remove(EcuProxyLink);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuProxyLink
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuProxyLinkCollection == null)
			{
				return false;
			}

			if (mEcuProxyLinkList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEcuProxyLinkList.Count - 1; i >= 0; i--)
			{
				VEcuProxyLink ecuProxyLink = mEcuProxyLinkList[i] as VEcuProxyLink;
				if (ecuProxyLink != null)
				{
					mEcuProxyLinkCollection.Add(ecuProxyLink);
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
			// Only singular or plural is shown; no names appear in the history text.
			if (mEcuProxyLinkList != null && mEcuProxyLinkList.Count > 0)
			{
				if (mEcuProxyLinkList.Count == 1)
				{
					this.Comment = ("EcuProxyLink");
				}
				else
				{
					this.Comment = ("EcuProxyLinks");
				}
			}
		}
	}
}
