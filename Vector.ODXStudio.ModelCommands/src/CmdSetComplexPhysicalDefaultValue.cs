/*
 * Sets, creates or removes the complex physical default value of a complex comparam, with undo.
 * Execute stores the previous value, sets the new one and then builds the comment, which also
 * rebuilds the command name from the old and new values. A null new value stands for deletion and
 * a null old value for creation.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen des 'ComplexPhysicalDefaultValue' eines 'ComplexComparam'. 
  /// </summary>
  public class CmdSetComplexPhysicalDefaultValue : Command
  {
    public CmdSetComplexPhysicalDefaultValue(VComplexComparam iParent, VComplexPhysicalDefaultValue iNewComplexPhysicalDefaultValue, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewComplexPhysicalDefaultValue = iNewComplexPhysicalDefaultValue;
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mParent == null)
      {
        return false;
      }

      // The previous value is captured before the setter, including null when none existed, so
      // Undo can restore either case.
      this.mOldComplexPhysicalDefaultValue = this.mParent.GetComplexPhysicalDefaultValue();

      this.mParent.SetComplexPhysicalDefaultValue(this.mNewComplexPhysicalDefaultValue);

      // The command name depends on the old value, which is only known now, so it is refreshed via
      // InitializeComment.
      this.InitializeComment();

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      this.mParent.SetComplexPhysicalDefaultValue(this.mOldComplexPhysicalDefaultValue);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      // For example, no previous value gives New ComplexComparam's 'name', a previous value with a
      // null new one gives Delete, and both present give Set.
      if (this.mOldComplexPhysicalDefaultValue == null)
      {
        this.CommandName = "New ";
      }
      else if (this.mNewComplexPhysicalDefaultValue == null)
      {
        this.CommandName = "Delete ";
      }
      else
      {
        this.CommandName = "Set ";
      }

      this.CommandName += "ComplexComparam's";
      // The quoted name is appended only when a parent exists.
      if (this.mParent != null)
      {
        this.CommandName += " '" + ODXHelpers.ModelHelpers.GetLongShortName(this.mParent) + "'";
      }
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // The command name is rebuilt on each comment refresh, so it follows the old value captured
      // by the latest Execute.
      this.InitializeCommandName();
      this.Comment = "Complex Physical Default Value";
    }

    private readonly VComplexPhysicalDefaultValue mNewComplexPhysicalDefaultValue;

    private VComplexPhysicalDefaultValue mOldComplexPhysicalDefaultValue;

    private readonly VComplexComparam mParent;
  }
}
