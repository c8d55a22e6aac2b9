/*
 * Adds one input parameter to an input-parameter collection as an undoable command, and removes it
 * again on undo. Execute appends the parameter at the end of the collection. Undo removes that
 * same object by reference, so the collection returns to its earlier contents if nothing else has
 * changed it in between. The comment is the fixed text InputParam, and the command name is New.
 */
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
namespace Vector.ODXStudio.ModelCommands
{
  //-----------------------------------------------------------------
  //  CmdNewInputParam
  //-----------------------------------------------------------------
  public class CmdNewInputParam : Command
  {
    #region members
    private readonly VInputParam mInputParam;
    private readonly VInputParamCollection mInputParamCollection;
    #endregion

    public CmdNewInputParam(
      VInputParamCollection iInputParamCollection,
      VInputParam iInputParam,
      ModelCategory iImpacts
      )
      : base(iInputParamCollection, iImpacts)
    {
      this.mInputParamCollection = iInputParamCollection;
      this.mInputParam = iInputParam;
      this.InitializeComment();
    }

    #region implemenation of abstract methods
    /// <summary>
    /// Execute.
    /// </summary>
    /// <returns>boolean</returns>
    public override bool Execute()
    {
      {
        if (this.mInputParamCollection == null) { return false; }
        // A null parameter makes Execute return false and leaves the collection untouched.
        if (this.mInputParam == null) { return false; }

        // The parameter is always appended at the end; no position is chosen.
        this.mInputParamCollection.Add(this.mInputParam);
      }
      return true;
    }
    /// <summary>
    ///Undo.
    /// </summary>
    /// <returns>boolean</returns>
    public override bool Undo()
    {
      {
        if (this.mInputParamCollection == null) { return false; }
        // Removal finds the parameter by object, wherever it now sits in the collection.
        this.mInputParamCollection.Remove(this.mInputParam);
      }
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }
    public override void InitializeComment()
    {
      Comment = "InputParam";
    }
    #endregion
  } // end class CmdNewInputParam
} // end namespace Vector.ODXStudio.ModelCommands
