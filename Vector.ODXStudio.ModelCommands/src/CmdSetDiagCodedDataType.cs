/*
 * Replaces the base data type of a diag coded type as an undoable command. The old type is read in
 * the constructor rather than in Execute. Execute and Undo then simply write the new or old value,
 * without checks. The comment names both types through the enum mapper.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetDiagCodedDataType : Command
  {
    public CmdSetDiagCodedDataType(VDiagCodedType iParent, VDiagCodedType.VDataType iNewDataType,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewDataType = iNewDataType;
      
      // Captured at construction, so if the type changes between construction and Execute, Undo
      // restores the value seen here.
      this.mOldDataType = this.mParent.GetBaseDataType();
      this.InitializeComment();
    }

    public override bool Execute()
    {
      this.mParent.SetBaseDataType(this.mNewDataType);
      return true;
    }

    public override bool Undo()
    {
      this.mParent.SetBaseDataType(this.mOldDataType);
      return true;
    }

    public override void InitializeCommandName()
    {
      //registration of Command name
      this.CommandName = "Setting of Diag Coded Data Type";
    }

    /// <summary>
    /// NONE is shown as &lt;no&gt; instead of being passed to the mapper. Example: going from NONE
    /// to a type the mapper calls T yields &lt;no&gt;-&gt;T.
    /// </summary>
    public override void InitializeComment()
    {
      //registration of comment      
      //build old data type Name
      string lOldTypeName =
        (this.mOldDataType.Equals(VDiagCodedType.VDataType.NONE))? "<no>":
          VEnumMapper.Instance().GetDataTypeStr(this.mOldDataType);
      //build new data type Name
      string lNewTypeName =
        (this.mNewDataType.Equals(VDiagCodedType.VDataType.NONE)) ? "<no>":
          VEnumMapper.Instance().GetDataTypeStr(this.mNewDataType);
      this.Comment = lOldTypeName + "->" + lNewTypeName;
    }

    readonly VDiagCodedType.VDataType mOldDataType;
    readonly VDiagCodedType.VDataType mNewDataType;

    readonly VDiagCodedType mParent;    
  }
}
