using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen des 'ComparamSubsetLink'. 
  /// </summary>
  public class CmdSetComparamSubsetLink : Command
  {
    /// <summary>
    /// Konstruktor für ein Austauschen eines ComparamSubsetLinks innerhalb der Collection
    /// </summary>
    /// <param name="iParent">Element, das den ComparamSubsetLink besitzt</param>
    /// <param name="iNewComparamSubsetLink">Neuer ComparamSubsetLink</param>
    /// <param name="iOldComparamSubsetLink">Ausgetauschter ComparamSubsetLink</param>
    /// <param name="iImpacts">Auswirkungskategorie dieses Kommandos</param>
    public CmdSetComparamSubsetLink(VComparamSubsetLinkCollection iParent, VComparamSubsetLink iNewComparamSubsetLink, VComparamSubsetLink iOldComparamSubsetLink, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      // The old link must still be in the collection when Execute runs; its slot receives the new
      // link.
      this.mParent = iParent;
      this.mNewComparamSubsetLink = iNewComparamSubsetLink;
      this.mOldComparamSubsetLink = iOldComparamSubsetLink;

      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      // Both links are needed for the swap, in either direction.
      if (this.mOldComparamSubsetLink == null)
      {
        return false;
      }

      if (this.mNewComparamSubsetLink == null)
      {
        return false;
      }

      // The replacement keeps the entry's position, so the order of the collection is unchanged.
      int lIndex = this.mParent.IndexOf(this.mOldComparamSubsetLink);

      // If the old link is no longer present, nothing is replaced and the command fails.
      if (lIndex < 0)
      {
        return false;
      }

      this.mParent[lIndex] = this.mNewComparamSubsetLink;

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mOldComparamSubsetLink == null)
      {
        return false;
      }

      if (this.mNewComparamSubsetLink == null)
      {
        return false;
      }

      // Undo looks up the new link, because Execute put it in the old link's slot.
      int lIndex = this.mParent.IndexOf(this.mNewComparamSubsetLink);

      if (lIndex < 0)
      {
        return false;
      }

      // The old link returns to the same position it came from.
      this.mParent[lIndex] = this.mOldComparamSubsetLink;

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Changing a ComparamSubset Link";
    }

    /// <inheritdoc/>
    public override void InitializeComment()
    {
      this.Comment = "";
    }

    /// <summary>
    /// The collection holding the ComparamSubsetLink
    /// </summary>
    private readonly VComparamSubsetLinkCollection mParent;

    /// <summary>
    /// New ComparamSubsetLink.
    /// </summary>
    private readonly VComparamSubsetLink mNewComparamSubsetLink;

    /// <summary>
    /// Old ComparamSubsetLink.
    /// </summary>
    private readonly VComparamSubsetLink mOldComparamSubsetLink;
  }
}
