/*
 * Wraps deleting a single company data element as a reversible command: Execute removes the held
 * element from the held collection and Undo adds that same instance back. Both steps return false
 * and change nothing when the collection is null.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelCompanyData</c> requests the model engine to delete an existing Company Data.
	/// </summary>
	public class CmdDelCompanyData : Command
	{
		#region Fields

		/// <summary>
		/// Kept after removal so Undo can hand the same instance back to the collection.
		/// </summary>
		private readonly VCompanyData mCompanyData;
		private readonly VCompanyDataCollection mCompanyDataCollection;

		#endregion

		#region Constructors

		public CmdDelCompanyData(VCompanyDataCollection iCompanyDataCollection, VCompanyData iCompanyData, ModelCategory iImpacts)
			: base(iCompanyDataCollection, iImpacts)
		{
			mCompanyDataCollection = iCompanyDataCollection;
			mCompanyData = iCompanyData;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mCompanyDataCollection == null)
				return false;

			mCompanyDataCollection.Remove(mCompanyData);

			return true;
		}

		public override Boolean Undo()
		{
			if (mCompanyDataCollection == null)
				return false;

			// No position is stored, so the element returns wherever the collection's Add places
			// it.
			mCompanyDataCollection.Add(mCompanyData);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			Comment = "Company Data";
		}

		#endregion
	}
}
