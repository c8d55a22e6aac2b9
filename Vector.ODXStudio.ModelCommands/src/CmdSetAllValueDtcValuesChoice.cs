/*
 * Replaces the all-value/DTC-values choice held by an environment data element and remembers the
 * previous choice so Undo can restore it. Execute reads the old choice before setting the new one
 * and only then builds the comment, which needs both. The constructor does not build the comment,
 * so it stays unset until Execute has succeeded.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen der 'AllValueDtcValuesChoice'. 
  /// </summary>
  public class CmdSetAllValueDtcValuesChoice : Command
  {
    /// <summary>
    /// Unlike the add commands, the comment is not built here because the old choice is still
    /// unknown.
    /// </summary>
    public CmdSetAllValueDtcValuesChoice(VEnvData iParent, IAllValueDtcValuesChoice iNewAllValueDtcValuesChoice, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewAllValueDtcValuesChoice = iNewAllValueDtcValuesChoice;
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
      if (this.mNewAllValueDtcValuesChoice == null)
      {
        return false;
      }

      // The old choice must be read before the setter below. Otherwise Undo would write the new
      // choice back.
      this.mOldAllValueDtcValuesChoice = this.mParent.GetAllValueDtcValuesChoice();

      this.mParent.SetAllValueDtcValuesChoice(this.mNewAllValueDtcValuesChoice);

      // The comment is built only now, once both the old and the new choice are available.
      this.InitializeComment();

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      // Undo writes back whatever Execute captured, so it relies on a successful Execute having
      // run first.
      this.mParent.SetAllValueDtcValuesChoice(this.mOldAllValueDtcValuesChoice);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of AllValue or DtcValues";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // For example, an old DTC-values choice and a new all-value choice give DTC-Values ->
      // All-Value. Two choices of the same kind fall through to an empty comment.
      if (this.mOldAllValueDtcValuesChoice.IsDtcValues() && this.mNewAllValueDtcValuesChoice.IsAllValue())
      {
        this.Comment = "DTC-Values -> All-Value";
      }
      else if (this.mOldAllValueDtcValuesChoice.IsAllValue() && this.mNewAllValueDtcValuesChoice.IsDtcValues())
      {
        this.Comment = "All-Value -> DTC-Values";
      }
      else
      {
        this.Comment = "";
      }
    }

    private readonly IAllValueDtcValuesChoice mNewAllValueDtcValuesChoice;

    /// <summary>
    /// This field is not readonly because Execute fills it and Undo and InitializeComment read it.
    /// </summary>
    private IAllValueDtcValuesChoice mOldAllValueDtcValuesChoice;

    private readonly VEnvData mParent;
  }
}
