using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen der 'Category'. 
  /// </summary>
  public class CmdSetCategory : Command
  {
    /// <summary>
    /// No comment is built here, because it needs the old category from Execute.
    /// </summary>
    public CmdSetCategory(VComparamSubset iParent, string iNewCategory, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewCategory = iNewCategory;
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

      // The old category is captured before the new one is written, so Undo can restore it.
      this.mOldCategory = this.mParent.GetCategory();

      this.mParent.SetCategory(this.mNewCategory);

      // The comment is built after the old value is known; for example "A->B".
      this.InitializeComment();

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      // This relies on Execute having recorded the previous category.
      this.mParent.SetCategory(this.mOldCategory);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of ComparamSubset's Category";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      this.Comment = this.mOldCategory + "->" + this.mNewCategory;
    }

    private readonly string mNewCategory;

    private string mOldCategory;

    /// <summary>
    /// The parent of the edited element
    /// </summary>
    private readonly VComparamSubset mParent;
  }
}
