/*
 * Deletes config data elements from their collection as an undoable command and re-adds them on
 * undo, with a Comment that names the deleted elements. Execute removes entries in list order by
 * reference. Undo adds them back in reverse order without restoring former positions. Entries that
 * are not VConfigData are skipped by both without failing.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelConfigData : Command
  {
    #region constructor
    public CmdDelConfigData(VConfigDataCollection iConfigDataCollection, VConfigData iConfigData, ModelCategory iImpacts)
			: base(iConfigDataCollection, iImpacts)
    {
      mConfigDataCollection = iConfigDataCollection;
      // A single element is wrapped in a list so both constructors feed the same loops.
      mConfigDataList = new List<VQualified>();
      mConfigDataList.Add(iConfigData);
      InitializeComment();
    }

    public CmdDelConfigData(VConfigDataCollection iConfigDataCollection, List<VQualified> iConfigDataList, ModelCategory iImpacts)
			: base(iConfigDataCollection, iImpacts)
    {
      mConfigDataCollection = iConfigDataCollection;
      // The caller's list reference is stored without copying, so later edits to it change what
      // Execute and Undo touch.
      mConfigDataList = iConfigDataList;
      InitializeComment();
    }
    #endregion

    #region members

    private readonly List<VQualified> mConfigDataList;

    private readonly VConfigDataCollection mConfigDataCollection;

    #endregion

    #region Command overrides
    /// <summary>
    /// Execute the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Execute()
    {
      if (mConfigDataCollection == null)
      {
        return false;
      }
      if (mConfigDataList == null)
      {
        return false;
      }
      // True is returned even if no entry casts to VConfigData.
      for (int i = 0; i < mConfigDataList.Count; i++)
      {
        var configData = mConfigDataList[i] as VConfigData;
        if (configData != null)
        {
          mConfigDataCollection.Remove(configData);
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
      if (mConfigDataCollection == null)
      {
        return false;
      }
      if (mConfigDataList == null)
      {
        return false;
      }
      // Backwards iteration re-adds the last-removed element first.
      for (int i = mConfigDataList.Count - 1; i >= 0; i--)
      {
        var configData = mConfigDataList[i] as VConfigData;
        if (configData != null)
        {
          mConfigDataCollection.Add(configData);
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
    public override sealed void InitializeComment()
    {
      // The method is sealed, so the call made from the constructors cannot be redirected to a
      // subclass override.
      if ((mConfigDataList != null) && (mConfigDataList.Count > 0))
      {
        if (mConfigDataList.Count == 1)
        {

          // A single element named A gives "Config Data 'A'".
          Comment = "Config Data '" + mConfigDataList[0].GetLongShortName() + "'";
        }
        else
        {
          // Comment starts empty so the first pass writes the prefix and later passes append;
          // elements A, B, C give "Config Data elements 'A', 'B', 'C'".
          Comment = string.Empty;
          for (int i = 0; i < mConfigDataList.Count; i++)
          {
            if (string.IsNullOrEmpty(Comment))
            {
              Comment = "Config Data elements '" + mConfigDataList[i].GetLongShortName() + "'";
            }
            else
            {
              Comment += ", '" + mConfigDataList[i].GetLongShortName() + "'";
            }
          }
        }
      }
    }

    #endregion
  }
}
