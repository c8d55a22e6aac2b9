using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen der 'BasicStructureLinkEnvDataDescLinkChoice' eines 'Field'. 
  /// </summary>
  public class CmdSetBasicStructureLinkEnvDataDescLinkChoice : Command
  {
    /// <summary>
    /// The new choice may be null; Execute does not reject it.
    /// </summary>
    public CmdSetBasicStructureLinkEnvDataDescLinkChoice(VField iParent, IBasicStructureLinkEnvDataDescLinkChoice iNewLinkChoice, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewLinkChoice = iNewLinkChoice;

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

      // The current choice is captured just before it is replaced, so that Undo can restore it.
      this.mOldLinkChoice = this.mParent.GetBasicStructureLinkEnvDataDescLinkChoice();
      this.mParent.SetBasicStructureLinkEnvDataDescLinkChoice(this.mNewLinkChoice);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      // This relies on Execute having stored the parent's previous choice.
      this.mParent.SetBasicStructureLinkEnvDataDescLinkChoice(this.mOldLinkChoice);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of BasicStructureLinkEnvDataDescLinkChoice";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // The history entry shows only the command name.
      this.Comment = "";
    }

    /// <summary>
    /// Der neue Link
    /// </summary>
    private readonly IBasicStructureLinkEnvDataDescLinkChoice mNewLinkChoice;

    /// <summary>
    /// Der alte Link
    /// </summary>
    private IBasicStructureLinkEnvDataDescLinkChoice mOldLinkChoice;

    /// <summary>
    /// Das Parent Element
    /// </summary>
    private readonly VField mParent;
  }
}
