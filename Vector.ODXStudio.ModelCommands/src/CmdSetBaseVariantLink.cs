/*
 * Sets or swaps a base variant link on one of several kinds of owner, with undo. The first
 * constructor is for owners that hold a single link. The second adds the link being replaced,
 * which is needed when the owner is a link collection. Execute and Undo branch on the runtime type
 * of the owner in the same order. For single-link owners Execute captures the current link before
 * overwriting it, while a collection gets the new link written into the slot of the old one. Any
 * other owner type makes both methods return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Setzen des 'BaseVariantLink'. 
  /// </summary>
  public class CmdSetBaseVariantLink : Command
  {
    /// <summary>
    /// Konstruktor für ein Setzen eines BaseVariantLinks per Ref
    /// </summary>
    /// <param name="iParent">Element, das den BaseVariantLink besitzt</param>
    /// <param name="iNewBaseVariantLink">Neuer BaseVariantLink</param>
    /// <param name="iImpacts">Auswirkungskategorie(n) dieses Kommandos</param>
    public CmdSetBaseVariantLink(VOdxElement iParent, VBaseVariantLink iNewBaseVariantLink, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      // mOldBaseVariantLink stays null here. Execute fills it for single-link owners, but a
      // collection owner created through this constructor makes Execute return false at the null
      // check.
      this.mParent = iParent;
      this.mNewBaseVariantLink = iNewBaseVariantLink;

      // Building the comment also sets the command name, which depends only on the owner's type
      // and is therefore already known.
      this.InitializeComment();
    }

    /// <summary>
    /// Konstruktor für ein Setzen eines BaseVariantLinks innerhalb BaseVariantLinkCollection
    /// </summary>
    /// <param name="iParent">Element, das den BaseVariantLink besitzt</param>
    /// <param name="iNewBaseVariantLink">Neuer BaseVariantLink</param>
    /// <param name="iOldBaseVariantLink">Ausgetauschter BaseVariantLink</param>
    /// <param name="iImpacts">Auswirkungskategorie(n) dieses Kommandos</param>
    public CmdSetBaseVariantLink(VOdxElement iParent, VBaseVariantLink iNewBaseVariantLink, VBaseVariantLink iOldBaseVariantLink, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewBaseVariantLink = iNewBaseVariantLink;
      // For collection owners this is the link to find and replace. For single-link owners Execute
      // overwrites it with the value it reads.
      this.mOldBaseVariantLink = iOldBaseVariantLink;

      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      // In the collection case the slot of the old link is overwritten rather than removed and
      // re-added, so the link keeps its position.
      if (this.mParent is VBaseVariantLinkCollection)
      {
        if (this.mOldBaseVariantLink == null)
        {
          return false;
        }
        if (this.mNewBaseVariantLink == null)
        {
          return false;
        }

        // The old link is located by IndexOf.
        int lIndex = ((VBaseVariantLinkCollection)(this.mParent)).IndexOf(this.mOldBaseVariantLink);
        // A negative index means the old link is not in the collection, for example if it was
        // already replaced. The command then fails without changing anything.
        if (lIndex < 0)
        {
          return false;
        }

        ((VBaseVariantLinkCollection)(this.mParent))[lIndex] = this.mNewBaseVariantLink;
      }
      else if (this.mParent is VComponentConnector)
      {
        // The current link is read just before it is overwritten so Undo can restore it. This
        // branch has no null checks, so a null new link is passed straight to the setter.
        this.mOldBaseVariantLink = ((VComponentConnector)(this.mParent)).GetBaseVariantRef();
        ((VComponentConnector)(this.mParent)).SetBaseVariantRef(this.mNewBaseVariantLink);
      }
      else if (this.mParent is VGroupMember)
      {
        this.mOldBaseVariantLink = ((VGroupMember)(this.mParent)).GetBaseVariantRef();
        ((VGroupMember)(this.mParent)).SetBaseVariantRef(this.mNewBaseVariantLink);
      }
      else if (this.mParent is VLogicalLink)
      {
        this.mOldBaseVariantLink = ((VLogicalLink)(this.mParent)).GetBaseVariantRef();
        ((VLogicalLink)(this.mParent)).SetBaseVariantRef(this.mNewBaseVariantLink);
      }
      else if (this.mParent is VValidBaseVariant)
      {
        // This owner type uses GetBaseVariantSnref and SetBaseVariantSnref instead of the
        // GetBaseVariantRef and SetBaseVariantRef pair used by the other owners.
        this.mOldBaseVariantLink = ((VValidBaseVariant)(this.mParent)).GetBaseVariantSnref();
        ((VValidBaseVariant)(this.mParent)).SetBaseVariantSnref(this.mNewBaseVariantLink);
      }
      else
      {
        // An owner of any other type is rejected without changes.
        return false;
      }

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mParent is VBaseVariantLinkCollection)
      {
        if (this.mOldBaseVariantLink == null)
        {
          return false;
        }
        if (this.mNewBaseVariantLink == null)
        {
          return false;
        }

        // Undo searches for the link that Execute placed and writes the old link back into that
        // same slot.
        int lIndex = ((VBaseVariantLinkCollection)(this.mParent)).IndexOf(this.mNewBaseVariantLink);
        if (lIndex < 0)
        {
          return false;
        }

        ((VBaseVariantLinkCollection)(this.mParent))[lIndex] = this.mOldBaseVariantLink;
      }
      else if (this.mParent is VComponentConnector)
      {
        ((VComponentConnector)(this.mParent)).SetBaseVariantRef(this.mOldBaseVariantLink);
      }
      else if (this.mParent is VGroupMember)
      {
        ((VGroupMember)(this.mParent)).SetBaseVariantRef(this.mOldBaseVariantLink);
      }
      else if (this.mParent is VLogicalLink)
      {
        ((VLogicalLink)(this.mParent)).SetBaseVariantRef(this.mOldBaseVariantLink);
      }
      else if (this.mParent is VValidBaseVariant)
      {
        ((VValidBaseVariant)(this.mParent)).SetBaseVariantSnref(this.mOldBaseVariantLink);
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      // The name depends only on the owner's type: Changing for a collection, Setting otherwise.
      if (this.mParent is VBaseVariantLinkCollection)
      {
        this.CommandName = "Changing a BaseVariantLink";
      }
      else
      {
        this.CommandName = "Setting of BaseVariantLink";
      }
    }

    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // Both constructors reach this call, so the command name is settled at construction while
      // the comment itself stays empty.
      this.InitializeCommandName();
      this.Comment = "";
    }    

    /// <summary>
    /// The BaseVariantLink that has to be set again when the undo is performed
    /// </summary>
    private VBaseVariantLink mOldBaseVariantLink;

    /// <summary>
    /// New BaseVariantLink.
    /// </summary>
    private readonly VBaseVariantLink mNewBaseVariantLink;

    /// <summary>
    /// The Parent of the BaseVariantLink
    /// </summary>
    private readonly VOdxElement mParent;
  }
}
