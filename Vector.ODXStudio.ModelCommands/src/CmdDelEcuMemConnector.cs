using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes one or more ECU memory connectors; undo appends them at the
	/// end of the collection instead of their old positions.
	/// </summary>
	public class CmdDelEcuMemConnector : Command
	{
		/// <summary>
		/// Entries that are not VEcuMemConnector are ignored by Execute and Undo.
		/// </summary>
		private readonly List<VQualified> mEcuMemConnectorList;
		private readonly VEcuMemConnectorCollection mEcuMemConnectorCollection;

		public CmdDelEcuMemConnector(VEcuMemConnectorCollection iEcuMemConnectorCollection, VEcuMemConnector iEcuMemConnector, ModelCategory iImpacts)
			: base(iEcuMemConnectorCollection, iImpacts)
		{
			mEcuMemConnectorCollection = iEcuMemConnectorCollection;

			// attribute initializing

			mEcuMemConnectorList = new List<VQualified>();
			// Wrapped in a list so the single and list constructors behave the same.
			mEcuMemConnectorList.Add(iEcuMemConnector);

			// execute initializing
			InitializeComment();
		}


		/// <summary>
		/// Initializes a new instance of the CmdDelEcuMemConnector class.
		/// </summary>
		/// <param name="iEcuMemConnectorCollection">Collection the EcuMemConnectors are deleted from.</param>
		/// <param name="iEcuMemConnectorList">List of EcuMemConnector to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuMemConnector(VEcuMemConnectorCollection iEcuMemConnectorCollection, List<VQualified> iEcuMemConnectorList, ModelCategory iImpacts)
			: base(iEcuMemConnectorCollection, iImpacts)
		{
			mEcuMemConnectorCollection = iEcuMemConnectorCollection;
			// The caller's list is stored by reference; later changes to it affect Execute and
			// Undo.
			mEcuMemConnectorList = iEcuMemConnectorList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EcuMemConnector
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuMemConnectorCollection == null)
			{
				return false;
			}

			if (mEcuMemConnectorList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEcuMemConnectorList.Count; i++)
			{
				VEcuMemConnector EcuMemConnector = mEcuMemConnectorList[i] as VEcuMemConnector;
				if (EcuMemConnector != null)
				{
					mEcuMemConnectorCollection.Remove(EcuMemConnector);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuMemConnector
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuMemConnectorCollection == null)
			{
				return false;
			}

			if (mEcuMemConnectorList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEcuMemConnectorList.Count - 1; i >= 0; i--)
			{
				VEcuMemConnector ecuMemConnector = mEcuMemConnectorList[i] as VEcuMemConnector;
				if (ecuMemConnector != null)
				{
					mEcuMemConnectorCollection.Add(ecuMemConnector);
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
			// With a null or empty list the Comment is left unchanged.
			if (mEcuMemConnectorList != null && mEcuMemConnectorList.Count > 0)
			{
				if (mEcuMemConnectorList.Count == 1)
				{
					this.Comment = "Ecu Mem Connector '" + mEcuMemConnectorList[0].GetLongShortName() + "'";
				}
				else
				{
					this.Comment = string.Empty;

					// create the string
					for (int i = 0; i < mEcuMemConnectorList.Count; i++)
					{
						// Builds e.g. "Ecu Mem Connectors 'A', 'B'" from the long or short names.
						if (string.IsNullOrEmpty(Comment))
						{
							this.Comment = "Ecu Mem Connectors '" + mEcuMemConnectorList[i].GetLongShortName() + "'";
							continue;
						}

						this.Comment += ", '" + mEcuMemConnectorList[i].GetLongShortName() + "'";
					}
				}
			}
		}
	}
}
