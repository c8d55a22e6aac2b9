using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen der 'CommRelationsSnrefToTablerowChoice' eines 'DiagVariable'. 
  /// </summary>
  public class CmdSetCommRelationsSnrefToTablerowChoice : Command
  {
    /// <summary>
    /// The new choice may be null; Execute does not reject it.
    /// </summary>
    public CmdSetCommRelationsSnrefToTablerowChoice(VDiagVariable iParent, ICommRelationsSnrefToTablerowChoice iNewChoice, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewChoice = iNewChoice;

      this.InitializeComment();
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

      // The current choice is captured just before the write, so that Undo can restore it.
      this.mOldChoice = this.mParent.GetCommRelationsSnrefToTablerowChoice();
      this.mParent.SetCommRelationsSnrefToTablerowChoice(this.mNewChoice);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      // This relies on Execute having recorded the parent's previous choice.
      this.mParent.SetCommRelationsSnrefToTablerowChoice(this.mOldChoice);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of CommRelationsSnrefToTablerowChoice";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // The history entry shows only the command name.
      this.Comment = "";
    }

    /// <summary>
    /// The Parent of the edited element
    /// </summary>
    private readonly VDiagVariable mParent;

    private readonly ICommRelationsSnrefToTablerowChoice mNewChoice;

    private ICommRelationsSnrefToTablerowChoice mOldChoice;
  }
}
