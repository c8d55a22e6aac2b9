/*
 * Adds one unit link to a unit link collection as an undoable command. Execute appends the link
 * given to the constructor, and Undo removes that same link again. Both objects are fixed at
 * construction. The comment text does not depend on anything Execute changes, so it is registered
 * once in the constructor.
 */
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;


namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Command NewUnitLink
  /// </summary>
  public class CmdNewUnitLink : Command
  {
    public CmdNewUnitLink(VUnitLinkCollection iUnitLinkCollection, VUnitLink iUnitLink, ModelCategory impacts)
      : base(iUnitLinkCollection, impacts)
    {
      this.mUnitLinkCollection = iUnitLinkCollection;
      this.mUnitLink = iUnitLink;
      //register the comment
      this.InitializeComment();
    }

    /// <summary>
    /// Fails with false and changes nothing when either the collection or the link is null.
    /// </summary>
    public override bool Execute()
    {
      if (this.mUnitLinkCollection == null)
      {
        return false;
      }
      if (this.mUnitLink == null)
      {
        return false;
      }
      this.mUnitLinkCollection.Add(this.mUnitLink);
      return true;
    }

    /// <summary>
    /// Removes the link instance that Execute added, and returns false only when the collection is
    /// null.
    /// </summary>
    public override bool Undo()
    {
      if (this.mUnitLinkCollection == null)
      {
        return false;
      }
      this.mUnitLinkCollection.Remove(this.mUnitLink);
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "New";
    }

    public override void InitializeComment()
    {
      //registration of comment
      this.Comment = "Unit Link";
    }

    private readonly VUnitLink mUnitLink;
    private readonly VUnitLinkCollection mUnitLinkCollection;
  }
}
