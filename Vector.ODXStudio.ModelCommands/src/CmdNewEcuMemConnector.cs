/*
 * Adds an ECU memory connector to its collection as an undoable command: Execute adds the held
 * connector and Undo removes it. Execute returns false if the collection or connector is null;
 * Undo checks only the collection.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewEcuMemConnector</c> requests the Model Engine to create a new EcuMemConnector.
	/// </summary>
	public sealed class CmdNewEcuMemConnector : Command
	{
		#region Fields

		private readonly VEcuMemConnector mEcuMemConnector;
		private readonly VEcuMemConnectorCollection mEcuMemConnectorCollection;

		#endregion

		#region Constructors

		public CmdNewEcuMemConnector(VEcuMemConnectorCollection iEcuMemConnectorCollection, VEcuMemConnector iEcuMemConnector, ModelCategory iImpacts)
			: base(iEcuMemConnectorCollection, iImpacts)
		{
			mEcuMemConnectorCollection = iEcuMemConnectorCollection;
			mEcuMemConnector = iEcuMemConnector;
			// The comment is built here, so it captures the connector's name as it was at
			// construction.
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mEcuMemConnectorCollection == null)
				return false;

			if (mEcuMemConnector == null)
				return false;

			mEcuMemConnectorCollection.Add(mEcuMemConnector);

			return true;
		}

		public override Boolean Undo()
		{
			if (mEcuMemConnectorCollection == null)
				return false;

			mEcuMemConnectorCollection.Remove(mEcuMemConnector);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			// A connector named C gives the text "ECU Mem Connector'C'".
			Comment = "ECU Mem Connector'" + ModelHelpers.GetLongShortName(mEcuMemConnector) + "'";
		}

		#endregion
	}
}
