/*
 * Holds the difference between two links to a basic structure. The link itself and the diff of the
 * structure it points to are child entries in mProperties, and the Is/GetAs pairs let callers of
 * the shared link-choice interface tell which kind of link this is. The kind is read from the Link
 * child, so an ODX link makes it a reference and a short-name reference makes it an snref. The
 * environment-data-description branches of the choice never match here.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class BasicStructureLinkDiff : OdxElementDiff, IBasicStructureLinkEnvDataDescLinkChoiceDiff
  {
    public ILinkDiff Link
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Link",out tValue); }
        return (tValue as ILinkDiff);
      }
      set
      {
        mProperties["Link"]=value;
      }
    }

    public BasicStructureDiff BasicStructure
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("BasicStructure",out tValue); }
        return (tValue as BasicStructureDiff);
      }
      set
      {
        mProperties["BasicStructure"]=value;
      }
    }

    public new VBasicStructureLink Left
    {
      get { return mLeft as VBasicStructureLink; }
      set { mLeft=value;}
    }
    public new VBasicStructureLink Right
    {
      get { return mRight as VBasicStructureLink; }
      set { mRight=value;}
    }
    public BasicStructureLinkDiff(VBasicStructureLink left, VBasicStructureLink right, DiffResult result) : base(left, right, result) {}
    public BasicStructureLinkDiff(VBasicStructureLink left, VBasicStructureLink right) : this(left, right, DiffResult.Unknown) {}
    private BasicStructureLinkDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitBasicStructureLink(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      if(Result==DiffResult.Added)
      {
        visitor.VisitBasicStructureLink(Right);
      }
      else
      {
        visitor.VisitBasicStructureLink(Left);
      }
    }
    public bool IsBasicStructureRef() 
    { 
	    // False when no link diff was stored, since the kind cannot be told without it.
	    return( Link!=null && Link.IsOdxlink());
    }

    public BasicStructureLinkDiff GetAsBasicStructureRef() 
    { 
      // Returns this object itself, typed as the link diff, only when the check passes; otherwise
      // it returns null.
      if(!IsBasicStructureRef())
      {
	    return null;
      }
      return this;
    }
    public bool IsBasicStructureSnref() 
    { 
	    return( Link!=null && Link.IsSnref());
    }

    public BasicStructureLinkDiff GetAsBasicStructureSnref() 
    { 
      if(!IsBasicStructureSnref())
      {
	    return null;
      }
      return this;
    }
    public bool IsEnvDataDescRef() 
    { 
	    // A basic-structure link is never the environment-data-description branch of the choice,
	    // so this is always false and the matching GetAs methods return null.
	    return false;
    }

    public EnvDataDescLinkDiff GetAsEnvDataDescRef() 
    { 
      return null;
    }
    public bool IsEnvDataDescSnref() 
    { 
	    return false;
    }

    public EnvDataDescLinkDiff GetAsEnvDataDescSnref() 
    { 
      return null;
    }
  }
}
