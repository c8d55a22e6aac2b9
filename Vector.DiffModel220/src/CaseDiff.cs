/*
 * Holds the difference between two cases. The linked structure and the lower and upper limits are
 * each a child diff in mProperties, read back by key with a type check. The two Accept overloads
 * visit either this diff or the compared case on the side that exists.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;
  
namespace Vector.DiffModel220
{
  public class CaseDiff : QualifiedDiff
  {
    public StructureLinkDiff StructureLink
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("StructureLink",out tValue); }
        return (tValue as StructureLinkDiff);
      }
      set
      {
        mProperties["StructureLink"]=value;
      }
    }

    public LimitDiff LowerLimit
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("LowerLimit",out tValue); }
        // Both limits share the LimitDiff type but use separate keys, so the key alone decides
        // which bound a stored diff stands for.
        return (tValue as LimitDiff);
      }
      set
      {
        mProperties["LowerLimit"]=value;
      }
    }

    public LimitDiff UpperLimit
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("UpperLimit",out tValue); }
        return (tValue as LimitDiff);
      }
      set
      {
        mProperties["UpperLimit"]=value;
      }
    }

    public new VCase Left
    {
      get { return mLeft as VCase;}
      set { mLeft=value;}
    }
    public new VCase Right
    {
      get { return mRight as VCase;}
      set { mRight=value; }
    }
    public CaseDiff(VCase left, VCase right, DiffResult result) : base(left, right, result) {}
    public CaseDiff(VCase left, VCase right) : this(left, right, DiffResult.Unknown) {}
    /// <summary>
    /// Builds an empty diff with both sides null and an Unknown result.
    /// </summary>
    private CaseDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitCase(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      if(Result==DiffResult.Added)
      {
        visitor.VisitCase(Right);
      }
      else
      {
        visitor.VisitCase(Left);
      }
    }
  }
}
