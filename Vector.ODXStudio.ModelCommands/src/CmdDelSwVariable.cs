/*
 * Deletes SwVariable elements from their collection as an undoable command and re-adds them on
 * undo, with a Comment that gives the count and the names. Execute removes entries in list order
 * by reference. Undo adds them back in reverse order without recording or restoring positions.
 * Entries that are not VSwVariable are skipped in both directions.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelSwVariable : Command
  {
    #region constructor
    public CmdDelSwVariable(VSwVariableCollection iSwVariableCollection, VSwVariable iSwVariable, ModelCategory iImpacts)
			: base(iSwVariableCollection, iImpacts)
    {
      mSwVariableCollection = iSwVariableCollection;
      // A single variable is wrapped in a list so both constructors share one code path.
      mSwVariableList = new List<VQualified>();
      mSwVariableList.Add(iSwVariable);
      InitializeComment();
    }

    public CmdDelSwVariable(VSwVariableCollection iSwVariableCollection, List<VQualified> iSwVariableList, ModelCategory iImpacts)
			: base(iSwVariableCollection, iImpacts)
    {
      mSwVariableCollection = iSwVariableCollection;
      // The caller's list reference is stored, so its contents when Execute or Undo runs decide
      // what is processed.
      mSwVariableList = iSwVariableList;
      InitializeComment();
    }
    #endregion

    #region members

    private readonly List<VQualified> mSwVariableList;

    private readonly VSwVariableCollection mSwVariableCollection;

    #endregion

    #region Command overrides
    /// <summary>
    /// Execute the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Execute()
    {
      if (mSwVariableCollection == null)
      {
        return false;
      }
      if (mSwVariableList == null)
      {
        return false;
      }
      // Null or non-VSwVariable entries are passed over, and true is still returned.
      for (int i = 0; i < mSwVariableList.Count; i++)
      {
        var swVariable = mSwVariableList[i] as VSwVariable;
        if (swVariable != null)
        {
          mSwVariableCollection.Remove(swVariable);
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
      if (mSwVariableCollection == null)
      {
        return false;
      }
      if (mSwVariableList == null)
      {
        return false;
      }
      // Walking backwards re-adds the variable removed last first.
      for (int i = mSwVariableList.Count - 1; i >= 0; i--)
      {
        var swVariable = mSwVariableList[i] as VSwVariable;
        if (swVariable != null)
        {

          mSwVariableCollection.Add(swVariable);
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
      if ((mSwVariableList != null) && (mSwVariableList.Count > 0))
      {
        if (mSwVariableList.Count == 1)
        {

          // A single variable named A gives "1 SwVariable 'A'".
          Comment = "1 SwVariable '" + mSwVariableList[0].GetLongShortName() + "'";
        }
        else
        {
          // The count is written only on the first pass, while Comment is still empty; A, B, C
          // give "3 SwVariables 'A', 'B', 'C'".
          Comment = string.Empty;
          for (int i = 0; i < mSwVariableList.Count; i++)
          {
            if (string.IsNullOrEmpty(Comment))
            {
              Comment = mSwVariableList.Count + " SwVariables '" + mSwVariableList[i].GetLongShortName() + "'";
            }
            else
            {
              Comment += ", '" + mSwVariableList[i].GetLongShortName() + "'";
            }
          }
        }
      }
    }

    #endregion

  }
}
