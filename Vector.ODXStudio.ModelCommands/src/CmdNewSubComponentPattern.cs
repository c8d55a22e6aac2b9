/*
 * Wraps adding one sub component pattern to its collection as an undoable command. The constructor
 * keeps the collection and the pattern and sets a fixed comment. Execute adds the pattern only
 * when both references are non-null. Undo removes that same pattern and reports success whenever
 * the collection exists.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'SubComponentPattern'-Instanz. 
  /// </summary>
  public class CmdNewSubComponentPattern : Command
  {
    /// <summary>
    /// The impact category is handed straight to the base constructor together with the collection.
    /// The pattern itself is only stored.
    /// </summary>
    public CmdNewSubComponentPattern(VSubComponentPatternCollection iSubComponentPatternCollection, VSubComponentPattern iSubComponentPattern, ModelCategory impacts)
      : base(iSubComponentPatternCollection, impacts)
    {
      this.mSubComponentPatternCollection = iSubComponentPatternCollection;
      this.mSubComponentPattern = iSubComponentPattern;
      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      // Both guards return false without changing the collection, so a command built with nulls is
      // a no-op.
      if (this.mSubComponentPatternCollection == null)
      {
        return false;
      }
      if (this.mSubComponentPattern == null)
      {
        return false;
      }

      // The stored instance is added, so a later Undo removes exactly this object.
      this.mSubComponentPatternCollection.Add(this.mSubComponentPattern);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mSubComponentPatternCollection == null)
      {
        return false;
      }

      // Success here depends only on the collection being present.
      this.mSubComponentPatternCollection.Remove(this.mSubComponentPattern);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "New";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      this.Comment = "SubComponent Pattern";
    }

    /// <summary>
    /// Das SubComponentPattern, das hinzugefügt werden soll
    /// </summary>
    private readonly VSubComponentPattern mSubComponentPattern;

    /// <summary>
    /// This field is readonly, so every Execute and Undo call works on the collection chosen at
    /// construction.
    /// </summary>
    private readonly VSubComponentPatternCollection mSubComponentPatternCollection;
  }
}
