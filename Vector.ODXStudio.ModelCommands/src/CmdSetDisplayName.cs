using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Command SetDisplayName
  /// </summary>
  public class CmdSetDisplayName : Command
  {
    public CmdSetDisplayName(VUnit iParent, string iNewDisplayName,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewDisplayName = iNewDisplayName;
    }

    /// <summary>
    /// The old name is read on each Execute so Undo restores the state just before it.
    /// </summary>
    public override bool Execute()
    {
      // check if all is valid
      if (this.mParent == null)
      {
        return false;
      }
      // get the old value
      this.mOldDisplayName = this.mParent.GetDisplayName();
      // register the new value
      this.mParent.SetDisplayName(this.mNewDisplayName);
      // register the comment
      this.InitializeComment();
      return true;
    }

    public override bool Undo()
    {
      // check if all is valid
      if (this.mParent == null)
      {
        return false;
      }
      // register the old value
      this.mParent.SetDisplayName(this.mOldDisplayName);
      return true;
    }

    /// <summary>
    /// Also called from InitializeComment, so the name is rebuilt after each Execute and includes
    /// the unit's current long or short name.
    /// </summary>
    public override void InitializeCommandName()
    {
      // register the Command name
      this.CommandName = "Setting of unit's ";
      this.CommandName += "'" + ModelHelpers.GetLongShortName(this.mParent) + "'" + " ";
      this.CommandName += "display name";
    }

    public override void InitializeComment()
    {
      // register the Command name
      this.InitializeCommandName();
      // register the comment
      this.Comment = this.mOldDisplayName + "->" + this.mNewDisplayName;
    }

    private string mOldDisplayName;
    readonly string mNewDisplayName;
    readonly VUnit mParent;
  }
}
