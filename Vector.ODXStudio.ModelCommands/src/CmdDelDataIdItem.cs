/*
 * Clears the data id item of a config record as an undoable command, keeping the removed item in a
 * field so Undo can set it back. Execute must run before Undo: until Execute has read the item,
 * the field is null and Undo would set the record's item to null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDataIdItem : Command
  {
    private VDataIdItem mDataIdItem;
    private readonly VConfigRecord mConfigRecord;

    public CmdDelDataIdItem( VConfigRecord iConfigRecord, ModelCategory iImpacts )
      : base( iConfigRecord, iImpacts )
    {
      this.mConfigRecord = iConfigRecord;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mConfigRecord == null )
      {
        return false;
      }
      //--- Checks ---

      this.mDataIdItem = this.mConfigRecord.GetDataIdItem();
      // The current item is read into mDataIdItem just before clearing. Clearing first would lose
      // the value Undo restores.
      this.mConfigRecord.SetDataIdItem( null );
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mConfigRecord == null )
      {
        return false;
      }
      //--- Checks ---

      this.mConfigRecord.SetDataIdItem( this.mDataIdItem );
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Delete";
    }

    public override void InitializeComment()
    {
      if( this.mConfigRecord != null && this.mConfigRecord.HasDataIdItem() )
      {
        // The comment is built once, in the constructor, from the item present at that time. With
        // no record or no item, the name part is just empty quotes.
        this.Comment = "Data Id Item '" + this.mConfigRecord.GetDataIdItem().GetShortName() + "'";
      }
      else
      {
        this.Comment = "Data Id Item ''";
      }
    }
  }
}
