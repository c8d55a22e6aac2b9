/*
 * Wraps adding one sub component to its collection as an undoable command. The constructor stores
 * the collection and the element and builds a comment naming the element. Execute adds that
 * instance only when both are non-null, and Undo removes the same instance again.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'SubComponent'-Instanz. 
  /// </summary>
  public class CmdNewSubComponent : Command
  {
    public CmdNewSubComponent(VSubComponentCollection iSubComponentCollection, VSubComponent iSubComponent, ModelCategory iImpacts)
      : base(iSubComponentCollection, iImpacts)
    {
      this.mSubComponentCollection = iSubComponentCollection;
      this.mSubComponent = iSubComponent;

      // The label is computed here, so it shows the element's name as it was when the command was
      // created.
      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mSubComponentCollection == null)
      {
        return false;
      }
      if (this.mSubComponent == null)
      {
        return false;
      }

      // The stored instance is added unchanged, so Undo can later remove it by identity.
      this.mSubComponentCollection.Add(this.mSubComponent);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mSubComponentCollection == null)
      {
        return false;
      }

      // Undo returns true once the collection exists, whatever Remove does with the element.
      this.mSubComponentCollection.Remove(this.mSubComponent);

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
      // The comment is built from the element's name as returned by GetLongShortName and wrapped
      // in quotes, for example SubComponent 'X' for a name X.
      this.Comment = "SubComponent '" + ModelHelpers.GetLongShortName(this.mSubComponent) + "'";
    }

    /// <summary>
    /// Die SubComponent, die hinzugefügt werden soll
    /// </summary>
    private readonly VSubComponent mSubComponent;

    private readonly VSubComponentCollection mSubComponentCollection;
  }
}
