/*
 * Changes the diagnostic class of a diagnostic communication object as an undoable command, where
 * the value Unknown means clearing the class rather than storing it. Execute records the class
 * present at that moment before changing it. Undo restores that recorded class the same way,
 * clearing it when the recorded class was Unknown. The comment showing the old and new class is
 * built only at the end of Execute, because the old class is known only then.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
  //-----------------------------------------------------------------
  //  CmdSetDiagnosticClass
  //-----------------------------------------------------------------
  public class CmdSetDiagnosticClass : Command
  {
    #region members
    /// <summary>
    /// Not readonly because Execute fills it; it holds the class Undo returns to.
    /// </summary>
    private VDiagComm.VDiagClassType mOldDiagClassType;
    private readonly VDiagComm.VDiagClassType mNewDiagClassType;
    private readonly VDiagComm mParent;
    #endregion

    public CmdSetDiagnosticClass(
      VDiagComm iParent,
      VDiagComm.VDiagClassType iNewDiagClassType,
      ModelCategory iImpacts
    )
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewDiagClassType = iNewDiagClassType;
    }

    #region implemenation of abstract methods
    /// <summary>
    ///Execute.
    /// </summary>
    /// <returns>boolean</returns>
    public override bool Execute()
    {
      if (this.mParent == null) { return false; }

      // Captured at execution time, not at construction, so Undo restores whatever class was
      // present just before this command ran.
      this.mOldDiagClassType = this.mParent.GetDiagnosticClass();

      // Unknown is routed to ResetDiagnosticClass instead of being stored; for example, a new
      // class of Unknown removes the class.
      if (this.mNewDiagClassType.Equals(VDiagComm.VDiagClassType.Unknown))
      {
        this.mParent.ResetDiagnosticClass();
      }
      else
      {
        this.mParent.SetDiagnosticClass(this.mNewDiagClassType);
      }

      // Called here rather than in the constructor because the comment needs the old class read
      // just above.
      this.InitializeComment();
      return true;

    }
    /// <summary>
    /// Undo.
    /// </summary>
    /// <returns>boolean</returns>
    public override bool Undo()
    {

      // Mirrors Execute: if there was no class before, undo clears it again rather than setting
      // Unknown.
      if (this.mOldDiagClassType.Equals(VDiagComm.VDiagClassType.Unknown))
      {
        this.mParent.ResetDiagnosticClass();
      }
      else
      {
        this.mParent.SetDiagnosticClass(this.mOldDiagClassType);
      }
      return true;

    }

    public override void InitializeCommandName()
    {
      this.CommandName = this.mNewDiagClassType.Equals(VDiagComm.VDiagClassType.Unknown) ? "Remove DiagnosticClass" : "Setting of DiagnosticClass";
    }
    public override void InitializeComment()
    {
      this.InitializeCommandName();

      // For a removal only the command name is updated, and Comment keeps its previous value.
      if (this.mNewDiagClassType.Equals(VDiagComm.VDiagClassType.Unknown)) { return; }

      string iOldTypeStr = VEnumMapper.Instance().GetDiagClassTypeStr(this.mOldDiagClassType);
      string iNewTypeStr = VEnumMapper.Instance().GetDiagClassTypeStr(this.mNewDiagClassType);
      // Joins the display strings of the old and new class with an arrow, for example A->B when
      // changing from A to B.
      this.Comment = iOldTypeStr + "->" + iNewTypeStr;
    }
    #endregion implemenation of abstract methods

  } // end class CmdSetDiagnosticClass
} // end nameespace Vector.ODXStudio.ModelCommands
