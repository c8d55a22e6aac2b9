/*
 * Adds an ECU proxy link to its collection as an undoable command: Execute adds the held link and
 * Undo removes it again. Execute returns false when the collection or link is null; Undo returns
 * false only for a null collection and otherwise passes the link to Remove.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewEcuProxyLink</c> requests the Model Engine to create a new link in the ECU-Proxy-Link collection.
	/// </summary>
	public class CmdNewEcuProxyLink : Command
	{
		#region Fields

		private readonly VEcuProxyLink mEcuProxyLink;
		private readonly VEcuProxyLinkCollection mEcuProxyLinkCollection;

		#endregion

		#region Constructors

		public CmdNewEcuProxyLink(VEcuProxyLinkCollection iEcuProxyLinkCollection, VEcuProxyLink iEcuProxyLink, ModelCategory iImpacts)
			: base(iEcuProxyLinkCollection, iImpacts)
		{
			mEcuProxyLinkCollection = iEcuProxyLinkCollection;
			mEcuProxyLink = iEcuProxyLink;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mEcuProxyLinkCollection == null)
				return false;

			if (mEcuProxyLink == null)
				return false;

			mEcuProxyLinkCollection.Add(mEcuProxyLink);

			return true;
		}

		public override Boolean Undo()
		{
			if (mEcuProxyLinkCollection == null)
				return false;

			mEcuProxyLinkCollection.Remove(mEcuProxyLink);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			// Fixed text set once from the constructor; it does not name the linked proxy.
			Comment = "ECU-Proxy Reference";
		}

		#endregion
	}
}
