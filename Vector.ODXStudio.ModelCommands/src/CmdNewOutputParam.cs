/*
 * Adds one output parameter to an output-parameter collection as an undoable command and removes
 * it on undo. Execute appends the parameter at the end. Undo removes exactly that object by
 * reference, which restores the earlier contents when no other change has happened in between. The
 * command name is New and the comment is OutputParam.
 */
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
namespace Vector.ODXStudio.ModelCommands
{
  //-----------------------------------------------------------------
  //  CmdNewOutputParam
  //-----------------------------------------------------------------
  public class CmdNewOutputParam : Command
  {
    #region members
    private readonly VOutputParam mOutputParam;
    private readonly VOutputParamCollection mOutputParamCollection;
    #endregion

    public CmdNewOutputParam(
      VOutputParamCollection iOutputParamCollection,
      VOutputParam iOutputParam,
      ModelCategory iImpacts
      )
      : base(iOutputParamCollection, iImpacts)
    {
      this.mOutputParamCollection = iOutputParamCollection;
      this.mOutputParam = iOutputParam;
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
        if (this.mOutputParamCollection == null) { return false; }
        // A missing parameter makes Execute return false and leaves the collection unchanged.
        if (this.mOutputParam == null) { return false; }

        // Always appends after the last entry.
        this.mOutputParamCollection.Add(this.mOutputParam);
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
        if (this.mOutputParamCollection == null) { return false; }
        // Found by object identity, so the removal does not depend on the position the parameter
        // holds now.
        this.mOutputParamCollection.Remove(this.mOutputParam);
      }
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }
    public override void InitializeComment()
    {
      Comment = "OutputParam";
    }
    #endregion
  } // end class CmdNewOutputParam
} // end namespace Vector.ODXStudio.ModelCommands
