/*
 * Holds the difference between two base-variant references. To the parent-reference diff it adds
 * one child diff for the referenced base variant, kept in mProperties under the key "BaseVariant".
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class BaseVariantRefDiff : ParentRefDiff
  {
    public BaseVariantDiff BaseVariant
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("BaseVariant",out tValue); }
        return (tValue as BaseVariantDiff);
      }
      set
      {
        // Overwrites any earlier entry under the same key.
        mProperties["BaseVariant"]=value;
      }
    }
    
    public new VBaseVariantRef Left
    {
      get { return mLeft as VBaseVariantRef; }
      set { mLeft=value; }
    }
    public new VBaseVariantRef Right
    {
      get { return mRight as VBaseVariantRef; }
      set { mRight=value; }
    }
    public BaseVariantRefDiff(VBaseVariantRef left, VBaseVariantRef right, DiffResult result) : base(left, right, result) {}
    public BaseVariantRefDiff(VBaseVariantRef left, VBaseVariantRef right) : this(left, right, DiffResult.Unknown) {}
    private BaseVariantRefDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitBaseVariantRef(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      // An added element exists only on the right side, so the right one is visited; for every
      // other result, including Unknown, the left one is.
      if(Result==DiffResult.Added)
      {
        visitor.VisitBaseVariantRef(Right);
      }
      else
      {
        visitor.VisitBaseVariantRef(Left);
      }
    }
  }
}
