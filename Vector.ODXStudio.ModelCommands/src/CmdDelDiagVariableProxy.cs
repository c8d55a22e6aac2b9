/*
 * Removes DiagVariableProxy entries from their collection as an undoable command and re-adds them
 * on undo. The list is typed as object, so each entry is cast to IDiagVariableProxy, and anything
 * else, including null, is skipped in both directions without failing. Execute walks the list
 * forwards and Undo walks it backwards. No index is kept, so re-added proxies go wherever the
 * collection's Add puts them.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelDiagVariableProxy : Command
	{
		#region constructor
		public CmdDelDiagVariableProxy(VDiagVariableProxyCollection iDiagVariableProxyCollection, IDiagVariableProxy iDiagVariableProxy, ModelCategory iImpacts)
			: base(iDiagVariableProxyCollection, iImpacts)
		{
			mDiagVariableProxyCollection = iDiagVariableProxyCollection;
			// The object list accepts entries of any type; Execute and Undo filter them by cast.
			mDiagVariableProxyList = new List<object>();
			mDiagVariableProxyList.Add(iDiagVariableProxy);
			InitializeComment();
		}

		public CmdDelDiagVariableProxy(VDiagVariableProxyCollection iDiagVariableProxyCollection, List<object> iDiagVariableProxyList, ModelCategory iImpacts)
			: base(iDiagVariableProxyCollection, iImpacts)
		{
			mDiagVariableProxyCollection = iDiagVariableProxyCollection;
			// The caller's list reference is kept, not copied.
			mDiagVariableProxyList = iDiagVariableProxyList;
			InitializeComment();
		}
		#endregion

		#region members

		private readonly List<object> mDiagVariableProxyList;

		private readonly VDiagVariableProxyCollection mDiagVariableProxyCollection;
		#endregion

		#region Command overrides
		/// <summary>
		/// Execute the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Execute()
		{
			if (mDiagVariableProxyCollection == null)
			{
				return false;
			}
			if (mDiagVariableProxyList == null)
			{
				return false;
			}
			// Returns true even when no entry casts, so success does not mean anything was
			// removed.
			for (int i = 0; i < mDiagVariableProxyList.Count; i++)
			{
				var diagVariableProxy = mDiagVariableProxyList[i] as IDiagVariableProxy;
				if (diagVariableProxy != null)
				{
					mDiagVariableProxyCollection.Remove(diagVariableProxy);
				}
			}
			return true;
		}

		/// <summary>
		/// Undo the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Undo()
		{
			if (mDiagVariableProxyCollection == null)
			{
				return false;
			}
			if (mDiagVariableProxyList == null)
			{
				return false;
			}
			// Reverse order re-adds the proxy removed last before the ones removed earlier.
			for (int i = mDiagVariableProxyList.Count - 1; i >= 0; i--)
			{
				var diagVariableProxy = mDiagVariableProxyList[i] as IDiagVariableProxy;
				if (diagVariableProxy != null)
				{

					mDiagVariableProxyCollection.Add(diagVariableProxy);
				}
			}
			return true;
		}

		/// <summary>
		/// Initialize the command name. 
		/// Pattern: "Action"
		/// </summary>
		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		/// <summary>
		/// Initialize the command comment. 
		/// Pattern: "Object"
		/// </summary>
		public override void InitializeComment()
		{
			// One "(s)" form covers both counts: a single proxy gives "1 DiagVariableProxy(s)".
			if ((mDiagVariableProxyList != null) && (mDiagVariableProxyList.Count > 0))
			{

				Comment = mDiagVariableProxyList.Count + " DiagVariableProxy(s)";
			}
		}

		#endregion
	}
}
