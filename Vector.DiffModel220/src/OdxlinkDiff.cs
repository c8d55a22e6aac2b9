/*
 * Holds the difference between two ODX links by comparing the target id, document reference,
 * document type and revision as child diffs in mProperties. It answers the link-choice interface
 * as the ODX-link branch: IsOdxlink is always true and GetAsOdxlink hands back this object, while
 * the short-name branches report false and null. Callers such as BasicStructureLinkDiff use these
 * answers to classify a stored link without type tests.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class OdxlinkDiff : OdxElementDiff, ILinkDiff
  {
    public PrimitiveTypeDiff<string> IdRef
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("IdRef",out tValue); }
        return (tValue as PrimitiveTypeDiff<string>);
      }
      set
      {
        mProperties["IdRef"]=value;
      }
    }
    
    public PrimitiveTypeDiff<string> Docref
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Docref",out tValue); }
        return (tValue as PrimitiveTypeDiff<string>);
      }
      set
      {
        mProperties["Docref"]=value;
      }
    }
    
    /// <summary>
    /// The document type is compared as a VDoctype value rather than as a string.
    /// </summary>
    public PrimitiveTypeDiff<VDoctype> Doctype
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Doctype",out tValue); }
        return (tValue as PrimitiveTypeDiff<VDoctype>);
      }
      set
      {
        mProperties["Doctype"]=value;
      }
    }
    
    public PrimitiveTypeDiff<string> Revision
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Revision",out tValue); }
        return (tValue as PrimitiveTypeDiff<string>);
      }
      set
      {
        mProperties["Revision"]=value;
      }
    }
    
    public new VOdxlink Left
    {
      get { return mLeft as VOdxlink; }
      set { mLeft=value; }
    }
    public new VOdxlink Right
    {
      get { return mRight as VOdxlink; }
      set { mRight=value; }
    }
    public OdxlinkDiff(VOdxlink left, VOdxlink right, DiffResult result) : base(left, right, result) {}
    public OdxlinkDiff(VOdxlink left, VOdxlink right) : this(left, right, DiffResult.Unknown) {}
    private OdxlinkDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitOdxlink(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      // An added link exists only on the right, so Right is visited; every other result visits
      // Left.
      if(Result==DiffResult.Added)
      {
        visitor.VisitOdxlink(Right);
      }
      else
      {
        visitor.VisitOdxlink(Left);
      }
    }
    /// <summary>
    /// Subclasses such as ParentRefDiff inherit this answer, so they also count as ODX links.
    /// </summary>
    public bool IsOdxlink()
    {
      return true;
    }
    public OdxlinkDiff GetAsOdxlink()
    {
      return this;
    }
    public bool IsSnref()
    {
      return false;
    }
    /// <summary>
    /// Never an snref, so no SnrefDiff is returned.
    /// </summary>
    public SnrefDiff GetAsSnref()
    {
      return null;
    }
    public bool IsSnpathref()
    {
      return false;
    }
    public SnpathrefDiff GetAsSnpathref()
    {
      return null;
    }
  }
}
