/*
 * Records how two VRequest elements differ, building on QualifiedDiff. Its admin data, parameter
 * collection, SDG collection and the Id and Oid strings each have a sub-diff in the inherited
 * mProperties map. Each typed property's getter casts the stored entry and its setter writes under
 * the same key. Left and Right narrow the inherited sides to VRequest.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class RequestDiff : QualifiedDiff, IDiffElement
  {
    public AdminDataDiff AdminData
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "AdminData", out diff );

        // Yields null when the map is null, when it lacks the AdminData key, or when it holds an
        // entry of another diff type.
        return diff as AdminDataDiff;
      }

      set
      {
        mProperties[ "AdminData" ] = value;
      }
    }

    public ParamCollectionDiff ParamCollection
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "ParamCollection", out diff );

        return diff as ParamCollectionDiff;
      }

      set
      {
        mProperties[ "ParamCollection" ] = value;
      }
    }

    public SdgCollectionDiff SdgCollection
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "SdgCollection", out diff );

        return diff as SdgCollectionDiff;
      }

      set
      {
        mProperties[ "SdgCollection" ] = value;
      }
    }

    public PrimitiveTypeDiff<string> Id
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Id", out diff );

        // Id and Oid are both PrimitiveTypeDiff<string>, so an Oid diff stored under the Id key
        // would still read back through this getter without error.
        return diff as PrimitiveTypeDiff<string>;
      }

      set
      {
        mProperties[ "Id" ] = value;
      }
    }

    public PrimitiveTypeDiff<string> Oid
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Oid", out diff );

        return diff as PrimitiveTypeDiff<string>;
      }

      set
      {
        mProperties[ "Oid" ] = value;
      }
    }

    public VRequest Left
    {
      get { return mLeft as VRequest; }
      set { mLeft = value; }
    }

    public VRequest Right
    {
      get { return mRight as VRequest; }
      set { mRight = value; }
    }

    public RequestDiff( VRequest left, VRequest right, DiffResult result )
      : base( left, right, result )
    {
    }

    public RequestDiff( VRequest left, VRequest right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    /// <summary>
    /// Chains through the two-argument constructor, which leaves both sides null and the result
    /// DiffResult.Unknown.
    /// </summary>
    private RequestDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitRequest( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      if ( this.Result == DiffResult.Added )
        visitor.VisitRequest( this.Right );
      else
        visitor.VisitRequest( this.Left );
    }
  }
}
