/*
 * Adds one negative output parameter to its collection as an undoable command and takes it out
 * again on undo. Execute appends the parameter after the existing entries. Undo removes the same
 * object, found by reference, which restores the earlier contents provided nothing else modified
 * the collection meanwhile. The command name is New and the comment is the fixed text
 * NegOutputParam.
 */
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
namespace Vector.ODXStudio.ModelCommands
{
  //-----------------------------------------------------------------
  //  CmdNewNegOutputParam
  //-----------------------------------------------------------------
  public class CmdNewNegOutputParam : Command
  {
    #region members
    private readonly VNegOutputParam mNegOutputParam;
    private readonly VNegOutputParamCollection mNegOutputParamCollection;
    #endregion

    public CmdNewNegOutputParam(
      VNegOutputParamCollection iNegOutputParamCollection,
      VNegOutputParam iNegOutputParam,
      ModelCategory iImpacts
      )
      : base(iNegOutputParamCollection, iImpacts)
    {
      this.mNegOutputParamCollection = iNegOutputParamCollection;
      this.mNegOutputParam = iNegOutputParam;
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
        if (this.mNegOutputParamCollection == null) { return false; }
        // With no parameter, Execute returns false and the collection is not touched.
        if (this.mNegOutputParam == null) { return false; }

        // Appended at the end; the position is not selectable here.
        this.mNegOutputParamCollection.Add(this.mNegOutputParam);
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
        if (this.mNegOutputParamCollection == null) { return false; }
        // Removal is by object identity, so it works even if other edits have shifted the
        // parameter's position.
        this.mNegOutputParamCollection.Remove(this.mNegOutputParam);
      }
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }
    public override void InitializeComment()
    {
      Comment = "NegOutputParam";
    }
    #endregion
  } // end class CmdNewNegOutputParam
} // end namespace Vector.ODXStudio.ModelCommands
