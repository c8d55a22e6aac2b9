using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes environment data connectors; undo appends them at the end of
	/// the collection, not at their old positions.
	/// </summary>
	public class CmdDelEnvDataConnector : Command
	{
		/// <summary>
		/// Entries that are not VEnvDataConnector are skipped by Execute and Undo.
		/// </summary>
		private readonly List<VQualified> mEnvDataConnectorList;
		private readonly VEnvDataConnectorCollection mEnvDataConnectorCollection;

		public CmdDelEnvDataConnector(VEnvDataConnectorCollection iEnvDataConnectorCollection, VEnvDataConnector iEnvDataConnector, ModelCategory iImpacts)
			: base(iEnvDataConnectorCollection, iImpacts)
		{
			mEnvDataConnectorCollection = iEnvDataConnectorCollection;

			// attribute initializing

			mEnvDataConnectorList = new List<VQualified>();
			// Wrapped in a list so both constructors share one code path.
			mEnvDataConnectorList.Add(iEnvDataConnector);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEnvDataConnector class.
		/// </summary>
		/// <param name="iEnvDataConnectorCollection">Collection the EnvDataConnectors are deleted from.</param>
		/// <param name="iEnvDataConnectorList">List of EnvDataConnector to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEnvDataConnector(VEnvDataConnectorCollection iEnvDataConnectorCollection, List<VQualified> iEnvDataConnectorList, ModelCategory iImpacts)
			: base(iEnvDataConnectorCollection, iImpacts)
		{
			mEnvDataConnectorCollection = iEnvDataConnectorCollection;
			// The caller's list is stored by reference, not copied.
			mEnvDataConnectorList = iEnvDataConnectorList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EnvDataConnector
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEnvDataConnectorCollection == null)
			{
				return false;
			}

			if (mEnvDataConnectorList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEnvDataConnectorList.Count; i++)
			{
				VEnvDataConnector EnvDataConnector = mEnvDataConnectorList[i] as VEnvDataConnector;
				if (EnvDataConnector != null)
				{
					mEnvDataConnectorCollection.Remove(EnvDataConnector);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EnvDataConnector
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEnvDataConnectorCollection == null)
			{
				return false;
			}

			if (mEnvDataConnectorList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEnvDataConnectorList.Count - 1; i >= 0; i--)
			{
				VEnvDataConnector envDataConnector = mEnvDataConnectorList[i] as VEnvDataConnector;
				if (envDataConnector != null)
				{
					mEnvDataConnectorCollection.Add(envDataConnector);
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
			// The text states only the count, e.g. "4 EnvDataConnectors".
			if (mEnvDataConnectorList != null && mEnvDataConnectorList.Count > 0)
			{
				if (mEnvDataConnectorList.Count == 1)
				{
					this.Comment = "1 EnvDataConnector";
				}
				else
				{
					this.Comment = mEnvDataConnectorList.Count + " EnvDataConnectors";
				}
			}
		}
	}
}
