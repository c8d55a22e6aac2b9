/*
 * Records how one base-variant pattern differs between a left and a right model. Its parts live as
 * child diffs in the shared mProperties table under fixed string keys, and Left and Right expose
 * the two compared elements with their specific type. The two Accept overloads route either this
 * diff or one of the compared elements to a visitor.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class BaseVariantPatternDiff : OdxElementDiff
  {
    public MatchingBaseVariantParameterCollectionDiff MatchingBaseVariantParameterCollection
    {
      get
      {
        IDiffElement tValue=null;
        // Yields null when the table is absent, and also when the entry under this key is missing
        // or holds a diff of another type.
        if(mProperties!=null){ mProperties.TryGetValue("MatchingBaseVariantParameterCollection",out tValue); }
        return (tValue as MatchingBaseVariantParameterCollectionDiff);
      }
      set
      {
        mProperties["MatchingBaseVariantParameterCollection"]=value;
      }
    }

    public new VBaseVariantPattern Left
    {
      get { return mLeft as VBaseVariantPattern; }
      set { mLeft=value; }
    }
    public new VBaseVariantPattern Right
    {
      get { return mRight as VBaseVariantPattern; }
      set { mRight=value; }
    }
    public BaseVariantPatternDiff(VBaseVariantPattern left, VBaseVariantPattern right, DiffResult result) : base(left, right, result) {}
    public BaseVariantPatternDiff(VBaseVariantPattern left, VBaseVariantPattern right) : this(left, right, DiffResult.Unknown) {}
    private BaseVariantPatternDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitBaseVariantPattern(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      if(Result==DiffResult.Added)
      {
        visitor.VisitBaseVariantPattern(Right);
      }
      else
      {
        visitor.VisitBaseVariantPattern(Left);
      }
    }
  }
}
