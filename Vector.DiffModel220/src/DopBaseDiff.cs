/*
 * Abstract diff for DOP elements that stores four child comparisons in mProperties under their
 * property names: admin data, the Sdg collection, Id and Oid. Each getter returns null when the
 * table is missing or the entry has another type, and each setter replaces the entry.
 */
using System.Xml.Serialization;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public abstract class DopBaseDiff : QualifiedDiff
  {
    public AdminDataDiff AdminData
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("AdminData",out tValue); }
        return (tValue as AdminDataDiff);
      }
      set
      {
        mProperties["AdminData"]=value;
      }
    }
    
    public SdgCollectionDiff SdgCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("SdgCollection",out tValue); }
        return (tValue as SdgCollectionDiff);
      }
      set
      {
        mProperties["SdgCollection"]=value;
      }
    }
    
    /// <summary>
    /// Id and Oid are compared as plain strings, each through its own
    /// PrimitiveTypeDiff&lt;string&gt;.
    /// </summary>
    public PrimitiveTypeDiff<string> Id
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Id",out tValue); }
        return (tValue as PrimitiveTypeDiff<string>);
      }
      set
      {
        mProperties["Id"]=value;
      }
    }
    
    public PrimitiveTypeDiff<string> Oid
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("Oid",out tValue); }
        return (tValue as PrimitiveTypeDiff<string>);
      }
      set
      {
        mProperties["Oid"]=value;
      }
    }
    
    /// <summary>
    /// Hides the base Left so callers get a VDopBase without casting; the value still lives in the
    /// shared mLeft field.
    /// </summary>
    public new VDopBase Left
    {
      get { return mLeft as VDopBase; }
      set { mLeft=value; }
    }
    public new VDopBase Right
    {
      get { return mRight as VDopBase; }
      set { mRight=value; }
    }
    /// <summary>
    /// The two-argument form defaults the result to Unknown, and the private form also sets both
    /// sides to null.
    /// </summary>
    public DopBaseDiff(VDopBase left, VDopBase right, DiffResult result) : base(left, right, result) {}
    public DopBaseDiff(VDopBase left, VDopBase right) : this(left, right, DiffResult.Unknown) {}
    private DopBaseDiff() : this(null, null, DiffResult.Unknown){}
  }
}
