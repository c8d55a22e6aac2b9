using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen des 'CodeFile' eines 'ProgCode' oder einer 'Library'. 
  /// </summary>
  public class CmdSetCodeFile : Command
  {
    /// <summary>
    /// The element must be a ProgCode or a Library; any other type makes Execute and Undo fail.
    /// </summary>
    public CmdSetCodeFile(VOdxElement iOdxElement, string iNewCodeFile, ModelCategory iImpacts)
      : base(iOdxElement, iImpacts)
    {
      this.mOdxElement = iOdxElement;
      this.mNewCodeFile = iNewCodeFile;
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mOdxElement == null)
      {
        return false;
      }

      if (this.mOdxElement is VProgCode)
      {
        // The old file name is read before the new one is written, so Undo can restore it.
        this.mOldCodeFile = ((VProgCode)this.mOdxElement).GetCodeFile();
        ((VProgCode)this.mOdxElement).SetCodeFile(this.mNewCodeFile);
      }
      else if (this.mOdxElement is VLibrary)
      {
        this.mOldCodeFile = ((VLibrary)this.mOdxElement).GetCodeFile();
        ((VLibrary)this.mOdxElement).SetCodeFile(this.mNewCodeFile);
      }
      else
      {
        return false;
      }

      // The comment needs the old name, so it is built only after the swap.
      this.InitializeComment();

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mOdxElement == null)
      {
        return false;
      }

      // This must match the type branches in Execute.
      if (this.mOdxElement is VProgCode)
      {
        ((VProgCode)this.mOdxElement).SetCodeFile(this.mOldCodeFile);
      }
      else if (this.mOdxElement is VLibrary)
      {
        ((VLibrary)this.mOdxElement).SetCodeFile(this.mOldCodeFile);
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of ProgCode's Code File";
    }

    /// <inheritdoc/>
    public override void InitializeComment()
    {
      this.Comment = "";

      // A null or empty name is left out, so the text stays " -> x" or "x -> " rather than showing
      // a placeholder.
      if (!string.IsNullOrEmpty(this.mOldCodeFile))
      {
        this.Comment += this.mOldCodeFile;
      }

      this.Comment += " -> ";

      if (!string.IsNullOrEmpty(this.mNewCodeFile))
      {
        this.Comment += this.mNewCodeFile;
      }
    }

    /// <summary>
    /// Neuer Dateiname
    /// </summary>
    private readonly string mNewCodeFile;

    /// <summary>
    /// Zuvor gesetzter Dateiname
    /// </summary>
    private string mOldCodeFile;

    /// <summary>
    /// Der ODX-Knoten, für den wir den Dateinamen setzen sollen.
    /// </summary>
    private readonly VOdxElement mOdxElement;
  }
}
