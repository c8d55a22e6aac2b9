/*
 * Turns adding a matching parameter to a matching parameter collection into an undoable step. Both
 * objects are captured once in the constructor and never reassigned. Execute inserts the parameter
 * and Undo removes that same instance. A null collection makes either method return false, and
 * Execute additionally rejects a null parameter.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewMatchingParameter : Command
  {
    private readonly VMatchingParameter mMatchingParameter;
    private readonly VMatchingParameterCollection mMatchingParameterCollection;

    public CmdNewMatchingParameter(VMatchingParameterCollection iMatchingParameterCollection, VMatchingParameter iMatchingParameter, ModelCategory impacts)
      : base(iMatchingParameterCollection, impacts)
    {
      mMatchingParameterCollection = iMatchingParameterCollection;
      mMatchingParameter = iMatchingParameter;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mMatchingParameterCollection == null) return false;
      if (mMatchingParameter == null) return false;

      mMatchingParameterCollection.Add(mMatchingParameter);
      return true;
    }

    /// <summary>
    /// Undo returns true after Remove whether or not Execute had succeeded earlier; no record of a
    /// successful Execute is kept.
    /// </summary>
    public override bool Undo()
    {
      if (mMatchingParameterCollection == null) return false;

      mMatchingParameterCollection.Remove(mMatchingParameter);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Matching Parameter";
    }
  }
}
