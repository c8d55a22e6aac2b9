/*
 * Turns deletion of one company document info into an undoable command: Execute takes the held
 * element out of its collection and Undo puts the same instance back. A null collection makes
 * either step return false and leave the model untouched.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelCompanyDocInfo</c> requests the model engine to delete an existing Company Document Info.
	/// </summary>
	public class CmdDelCompanyDocInfo : Command
	{
		#region Fields

		private readonly VCompanyDocInfo mCompanyDocInfo;
		private readonly VCompanyDocInfoCollection mCompanyDocInfoCollection;

		#endregion

		#region Constructors

		public CmdDelCompanyDocInfo(VCompanyDocInfoCollection iCompanyDocInfoCollection, VCompanyDocInfo iCompanyDocInfo, ModelCategory iImpacts)
			: base(iCompanyDocInfoCollection, iImpacts)
		{
			mCompanyDocInfoCollection = iCompanyDocInfoCollection;
			mCompanyDocInfo = iCompanyDocInfo;
			// The comment text is constant, so setting it here already gives its final value.
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mCompanyDocInfoCollection == null)
				return false;

			mCompanyDocInfoCollection.Remove(mCompanyDocInfo);

			return true;
		}

		public override Boolean Undo()
		{
			if (mCompanyDocInfoCollection == null)
				return false;

			// Re-adding uses Add with no stored index, so the element's place after undo follows
			// the collection's Add.
			mCompanyDocInfoCollection.Add(mCompanyDocInfo);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			Comment = "Company Document Info";
		}

		#endregion
	}
}
