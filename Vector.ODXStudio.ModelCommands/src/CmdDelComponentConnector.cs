/*
 * Makes removing one component connector an undoable command: Execute deletes the held connector
 * from its collection and Undo adds the same instance back. When the collection is null both
 * return false without changing the model; a null connector is passed straight to Remove or Add.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdDelComponentConnector</c> requests the model engine to delete an existing Component Connector.
	/// </summary>
	public class CmdDelComponentConnector : Command
	{
		#region Fields

		private readonly VComponentConnector mComponentConnector;
		private readonly VComponentConnectorCollection mComponentConnectorCollection;

		#endregion

		#region Constructors

		public CmdDelComponentConnector(VComponentConnectorCollection iComponentConnectorCollection, VComponentConnector iComponentConnector, ModelCategory iImpacts)
			: base(iComponentConnectorCollection, iImpacts)
		{
			mComponentConnectorCollection = iComponentConnectorCollection;
			mComponentConnector = iComponentConnector;
			// The comment is fixed text, so it is set once at construction.
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mComponentConnectorCollection == null)
				return false;

			mComponentConnectorCollection.Remove(mComponentConnector);

			return true;
		}

		public override Boolean Undo()
		{
			if (mComponentConnectorCollection == null)
				return false;

			// No index is kept, so the connector's position after undo is whatever Add gives it.
			mComponentConnectorCollection.Add(mComponentConnector);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			Comment = "ComponentConnector";
		}

		#endregion
	}
}
