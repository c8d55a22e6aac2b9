/*
 * Abstract diff for basic structures that stores the byte-size comparison and the
 * parameter-collection diff as child entries of mProperties. Its constructors pass both sides and
 * the result unchanged to the complex-DOP diff.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public abstract class BasicStructureDiff : ComplexDopDiff
  {
    /// <summary>
    /// Diff of the unsigned byte size; null when no comparison for it was stored.
    /// </summary>
    public PrimitiveTypeDiff<uint> ByteSize
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("ByteSize",out tValue); }
        return (tValue as PrimitiveTypeDiff<uint>);
      }
      set
      {
        mProperties["ByteSize"]=value;
      }
    }
    
    public ParamCollectionDiff ParamCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("ParamCollection",out tValue); }
        return (tValue as ParamCollectionDiff);
      }
      set
      {
        mProperties["ParamCollection"]=value;
      }
    }
    
    public new VBasicStructure Left
    {
      // The as-cast returns null, rather than throwing, when mLeft holds an element of another
      // type.
      get { return mLeft as VBasicStructure; }
      set { mLeft=value; }
    }
    public new VBasicStructure Right
    {
      get { return mRight as VBasicStructure; }
      set { mRight=value; }
    }
    public BasicStructureDiff(VBasicStructure left, VBasicStructure right, DiffResult result) : base(left, right, result) {}
    public BasicStructureDiff(VBasicStructure left, VBasicStructure right) : this(left, right, DiffResult.Unknown) {}
    private BasicStructureDiff() : this(null, null, DiffResult.Unknown){}
  }
}
