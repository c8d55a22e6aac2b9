/*
 * Wraps adding one state transition reference to its collection as an undoable command. The
 * constructor stores both objects and sets the fixed comment. Execute appends the reference, and
 * Undo removes that same instance, so Undo is meant to follow a successful Execute.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'StateTransitionRef'-Instanz. 
  /// </summary>
  public class CmdNewStateTransitionRef : Command
  {
    /// <summary>
    /// Either argument may be null at this point. The checks happen in Execute, which returns false
    /// instead of touching the collection.
    /// </summary>
    public CmdNewStateTransitionRef(VStateTransitionRefCollection iStateTransitionRefCollection, VStateTransitionRef iStateTransitionRef, ModelCategory iImpacts)
      : base(iStateTransitionRefCollection, iImpacts)
    {
      this.mStateTransitionRefCollection = iStateTransitionRefCollection;
      this.mStateTransitionRef = iStateTransitionRef;

      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mStateTransitionRefCollection == null)
      {
        return false;
      }
      if (this.mStateTransitionRef == null)
      {
        return false;
      }

      // The exact instance given to the constructor is added, which lets Undo find and remove it
      // later.
      this.mStateTransitionRefCollection.Add(this.mStateTransitionRef);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      // Undo succeeds whenever the collection exists, and the result of Remove is not consulted.
      if (this.mStateTransitionRefCollection == null)
      {
        return false;
      }

      this.mStateTransitionRefCollection.Remove(this.mStateTransitionRef);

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
      this.Comment = "StateTransitionRef";
    }

    /// <summary>
    /// Die StateTransitionRef, die hinzugefügt werden soll
    /// </summary>
    private readonly VStateTransitionRef mStateTransitionRef;

    /// <summary>
    /// The target collection is readonly, so Execute and Undo always act on the collection fixed at
    /// construction.
    /// </summary>
    private readonly VStateTransitionRefCollection mStateTransitionRefCollection;
  }
}
