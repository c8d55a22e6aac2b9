/*
 * Adds a DTC proxy, which holds either a DTC or a reference to one, to a proxy collection as an
 * undoable command. Execute adds it and Undo removes it; a null collection makes both return
 * false.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewDtcProxy</c> requests the Model Engine to create a new DTC-Proxy or DTC-Link in the DTC-Proxy.
	/// </summary>
	public class CmdNewDtcProxy : Command
	{
		#region Fields

		private readonly IDtcProxy mDtcProxy;
		private readonly VDtcProxyCollection mDtcProxyCollection;

		#endregion

		#region Constructors

		public CmdNewDtcProxy(VDtcProxyCollection iDtcProxyCollection, IDtcProxy iDtcProxy, ModelCategory iImpacts)
			: base(iDtcProxyCollection, iImpacts)
		{
			mDtcProxyCollection = iDtcProxyCollection;
			mDtcProxy = iDtcProxy;
			// The proxy must be non-null at construction, since InitializeComment dereferences it.
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mDtcProxyCollection == null)
				return false;

			if (mDtcProxy == null)
				return false;

			mDtcProxyCollection.Add(mDtcProxy);

			return true;
		}

		public override Boolean Undo()
		{
			if (mDtcProxyCollection == null)
				return false;

			mDtcProxyCollection.Remove(mDtcProxy);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			// A DTC gives "DtcProxy Dtc 'name'"; a reference gives "DtcProxy Dtc-Link 'name'" when
			// its DTC resolves and "DtcProxy Dtc-Link <broken link>" when it does not.
			Comment = mDtcProxy.IsDtc() ?
				"DtcProxy Dtc '" + mDtcProxy.GetAsDtc().GetShortName() + "'" :
				"DtcProxy Dtc-Link " + (mDtcProxy.GetAsDtcRef().HasDtc() ? "'" + mDtcProxy.GetAsDtcRef().GetDtc().GetShortName() + "'" : "<broken link>");
		}

		#endregion
	}
}
