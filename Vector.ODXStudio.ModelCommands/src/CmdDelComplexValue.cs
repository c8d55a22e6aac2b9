/*
 * Deletes complex values from their collection as an undoable command and re-adds them on undo.
 * Execute removes only entries the collection still contains. Undo adds, in reverse list order,
 * only those it no longer contains, so repeating either step does not remove or add a value twice.
 * Former positions are not recorded, and Comment carries the count.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelComplexValue : Command
	{
		#region constructor
		public CmdDelComplexValue(VComplexValueCollection iComplexValueCollection, VComplexValue iComplexValue, ModelCategory iImpacts)
			: base(iComplexValueCollection, iImpacts)
		{
			mComplexValueCollection = iComplexValueCollection;
			// A single value is wrapped in a list so Execute, Undo and InitializeComment need only
			// the list path.
			mComplexValueList = new List<VOdxElement>();
			mComplexValueList.Add(iComplexValue);
			InitializeComment();
		}

		public CmdDelComplexValue(VComplexValueCollection iComplexValueCollection, List<VOdxElement> iComplexValueList, ModelCategory iImpacts)
			: base(iComplexValueCollection, iImpacts)
		{
			mComplexValueCollection = iComplexValueCollection;
			// The caller's list reference is kept, so its contents at Execute or Undo time decide
			// what is processed.
			mComplexValueList = iComplexValueList;
			InitializeComment();
		}
		#endregion

		#region members

		private readonly List<VOdxElement> mComplexValueList;

		private readonly VComplexValueCollection mComplexValueCollection;

		#endregion

		#region Command overrides
		/// <summary>
		/// Execute the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Execute()
		{
			if (mComplexValueCollection == null)
			{
				return false;
			}
			if (mComplexValueList == null)
			{
				return false;
			}
			for (int i = 0; i < mComplexValueList.Count; i++)
			{
				var complexValue = mComplexValueList[i] as VComplexValue;
				// The Contains check turns a repeated Execute into a no-op for values already
				// gone.
				if (complexValue != null && mComplexValueCollection.Contains(complexValue))
				{
					mComplexValueCollection.Remove(complexValue);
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
			if (mComplexValueCollection == null)
			{
				return false;
			}
			if (mComplexValueList == null)
			{
				return false;
			}
			// Reverse order re-adds the last-removed value first; the negated Contains check keeps
			// a value from being added twice.
			for (int i = mComplexValueList.Count - 1; i >= 0; i--)
			{
				var complexValue = mComplexValueList[i] as VComplexValue;
				if (complexValue != null && !mComplexValueCollection.Contains(complexValue))
				{
					mComplexValueCollection.Add(complexValue);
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
			// A null or empty list leaves Comment unset; one value gives "1 Complex Value", four
			// give "4 Complex Values".
			if ((mComplexValueList != null) && (mComplexValueList.Count > 0))
			{
				if (mComplexValueList.Count == 1)
				{
					Comment = "1 Complex Value";
				}
				else
				{
					Comment = mComplexValueList.Count + " Complex Values";
				}
			}
		}

		#endregion
	}
}
