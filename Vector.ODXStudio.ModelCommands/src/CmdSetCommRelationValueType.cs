/*
 * Changes the value type of a comm relation with undo, treating UNDEFINED as meaning that no value
 * type is set. Execute records the old type, setting it to UNDEFINED when none is present. It then
 * sets the new type and resets the value type when the new one is UNDEFINED. Undo does the same
 * with the old type. The comment is built after Execute from both types.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen des 'ValueType' einer 'CommRelation'. 
  /// </summary>
  public class CmdSetCommRelationValueType : Command
  {
    public CmdSetCommRelationValueType(VCommRelation iParent, VCommRelation.VCommRelationValueType iNewCommRelationValueType, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewCommRelationValueType = iNewCommRelationValueType;
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mParent == null)
      {
        return false;
      }

      // Because the type is an enum, the getter always yields some value, so HasValueType below
      // decides whether one is really set.
      this.mOldCommRelationValueType = this.mParent.GetValueType();

      if (this.mParent.HasValueType() == false)
      {
        // An unset type is recorded as UNDEFINED, so Undo resets the value type instead of writing
        // back whatever the getter returned.
        this.mOldCommRelationValueType = VCommRelation.VCommRelationValueType.UNDEFINED;
      }

      this.mParent.SetValueType(this.mNewCommRelationValueType);

      // The type is set first and then reset when the new type is UNDEFINED, so choosing UNDEFINED
      // leaves the element without a value type.
      if(this.mNewCommRelationValueType.Equals(VCommRelation.VCommRelationValueType.UNDEFINED))
      {
        this.mParent.ResetValueType();
      }

      this.InitializeComment();

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      this.mParent.SetValueType(this.mOldCommRelationValueType);

      // This mirrors Execute. Undoing from a relation that had no type set again leaves it without
      // one.
      if (this.mOldCommRelationValueType.Equals(VCommRelation.VCommRelationValueType.UNDEFINED))
      {
        this.mParent.ResetValueType();
      }
      
      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "Set Comm Relation's Value Type";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      this.Comment = "";

      // For example, an unset old type and a new type T give <Empty> -> followed by T's text from
      // VEnumMapper.
      if (this.mOldCommRelationValueType.Equals(VCommRelation.VCommRelationValueType.UNDEFINED))
      {
        this.Comment += "<Empty>";
      }
      else
      {
        this.Comment += VEnumMapper.Instance().GetCommRelationValueTypeStr(this.mOldCommRelationValueType);
      }

      this.Comment += " -> ";

      if (this.mNewCommRelationValueType.Equals(VCommRelation.VCommRelationValueType.UNDEFINED))
      {
        this.Comment += "<Empty>";
      }
      else
      {
        this.Comment += VEnumMapper.Instance().GetCommRelationValueTypeStr(this.mNewCommRelationValueType);
      }
    }

    private readonly VCommRelation.VCommRelationValueType mNewCommRelationValueType;

    /// <summary>
    /// This field is mutable because Execute fills it. It holds the enum's default value until
    /// then.
    /// </summary>
    private VCommRelation.VCommRelationValueType mOldCommRelationValueType;

    /// <summary>
    /// The Parent of the edited element
    /// </summary>
    private readonly VCommRelation mParent;
  }
}
