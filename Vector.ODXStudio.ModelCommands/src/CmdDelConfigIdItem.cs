using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Undoable clearing of a config record's single config id item, which is restored on undo.
  /// </summary>
  public class CmdDelConfigIdItem : Command
  {
    #region constructor
    public CmdDelConfigIdItem(VConfigRecord iConfigRecord, ModelCategory iImpacts)
			: base(iConfigRecord, iImpacts)
    {
      mConfigRecord = iConfigRecord;
      InitializeComment();
    }
    #endregion

    #region members

    /// <summary>
    /// Captured when Execute runs, not at construction, so undo restores whatever was set at that
    /// moment, which may be null.
    /// </summary>
    private VConfigIdItem mConfigIdItem;

    private readonly VConfigRecord mConfigRecord;
    #endregion

    #region Command overrides
    /// <summary>
    /// Execute the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Execute()
    {
      if (mConfigRecord == null)
      {
        return false;
      }
      mConfigIdItem = mConfigRecord.GetConfigIdItem();
      // Setting null stands for deletion, and no collection is involved.
      mConfigRecord.SetConfigIdItem(null);
      return true;
    }

    /// <summary>
    /// Undo the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Undo()
    {
      if (mConfigRecord == null)
      {
        return false;
      }
      // If Execute never ran, this field is null and undo clears the item.
      mConfigRecord.SetConfigIdItem(mConfigIdItem);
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
      if ((mConfigRecord != null) && mConfigRecord.HasConfigIdItem())
      {

        Comment = "Config Id Item '" + mConfigRecord.GetConfigIdItem().GetShortName() + "'";
      }
      else
      {
        // With no item present the comment still names the kind, with an empty name.
        Comment = "Config Id Item ''";
      }
    }

    #endregion

  }
}
