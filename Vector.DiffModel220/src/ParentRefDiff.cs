/*
 * Abstract diff for parent references. As an ODX-link diff it inherits the id, document and
 * revision comparisons and reports itself as an ODX link. It adds five child diffs for the
 * collections of diag comms, variables, DOPs, tables and global negative responses that are not
 * inherited through the reference. Each collection diff is stored in mProperties under its own
 * property name and read back with a type check.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public abstract class ParentRefDiff : OdxlinkDiff
  {
    public NotInheritedDiagCommCollectionDiff NotInheritedDiagCommCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("NotInheritedDiagCommCollection",out tValue); }
        // Null when the table is absent, the key was never set, or the stored diff is of another
        // type.
        return (tValue as NotInheritedDiagCommCollectionDiff);
      }
      set
      {
        mProperties["NotInheritedDiagCommCollection"]=value;
      }
    }

    public NotInheritedVariableCollectionDiff NotInheritedVariableCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("NotInheritedVariableCollection",out tValue); }
        return (tValue as NotInheritedVariableCollectionDiff);
      }
      set
      {
        mProperties["NotInheritedVariableCollection"]=value;
      }
    }

    public NotInheritedDopCollectionDiff NotInheritedDopCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("NotInheritedDopCollection",out tValue); }
        return (tValue as NotInheritedDopCollectionDiff);
      }
      set
      {
        mProperties["NotInheritedDopCollection"]=value;
      }
    }

    public NotInheritedTableCollectionDiff NotInheritedTableCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("NotInheritedTableCollection",out tValue); }
        return (tValue as NotInheritedTableCollectionDiff);
      }
      set
      {
        mProperties["NotInheritedTableCollection"]=value;
      }
    }

    public NotInheritedGlobalNegResponseCollectionDiff NotInheritedGlobalNegResponseCollection
    {
      get
      {
        IDiffElement tValue=null;
        if(mProperties!=null){ mProperties.TryGetValue("NotInheritedGlobalNegResponseCollection",out tValue); }
        return (tValue as NotInheritedGlobalNegResponseCollectionDiff);
      }
      set
      {
        mProperties["NotInheritedGlobalNegResponseCollection"]=value;
      }
    }
    
    /// <summary>
    /// Narrows Left to VParentRef over the shared mLeft field; any other element stored there reads
    /// as null.
    /// </summary>
    public new VParentRef Left{
      get { return mLeft as VParentRef; }
      set { mLeft=value; } 
    }
    public new VParentRef Right{
      get { return mRight as VParentRef; }
      set { mRight=value; } 
    }
    /// <summary>
    /// Passes both sides and the result up to OdxlinkDiff; the two-argument form defaults the
    /// result to Unknown.
    /// </summary>
    public ParentRefDiff(VParentRef left, VParentRef right, DiffResult result) : base(left, right, result) {}
    public ParentRefDiff(VParentRef left, VParentRef right) : this(left, right, DiffResult.Unknown) {}
    private ParentRefDiff() : this(null, null, DiffResult.Unknown){}


  }
}
