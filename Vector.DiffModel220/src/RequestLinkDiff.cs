/*
 * Records how two VRequestLink elements differ. It keeps a link diff, typed only as ILinkDiff, and
 * a RequestDiff for the linked request in the inherited mProperties map. Left and Right expose the
 * compared VRequestLink elements.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class RequestLinkDiff : OdxElementDiff, IDiffElement
  {
    public ILinkDiff Link
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Link", out diff );

        // Any stored object that implements ILinkDiff is returned, whatever its concrete class.
        return diff as ILinkDiff;
      }

      set
      {
        mProperties[ "Link" ] = value;
      }
    }

    public RequestDiff Request
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Request", out diff );

        // The returned RequestDiff has its own property map, so request-level changes are read
        // through Request first and then through that diff's own properties.
        return diff as RequestDiff;
      }

      set
      {
        mProperties[ "Request" ] = value;
      }
    }

    public VRequestLink Left
    {
      get { return mLeft as VRequestLink; }
      set { mLeft = value; }
    }

    public VRequestLink Right
    {
      get { return mRight as VRequestLink; }
      set { mRight = value; }
    }

    public RequestLinkDiff( VRequestLink left, VRequestLink right, DiffResult result )
      : base( left, right, result )
    {
    }

    public RequestLinkDiff( VRequestLink left, VRequestLink right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private RequestLinkDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    /// <summary>
    /// Hands the visitor this diff node, not either request link element.
    /// </summary>
    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitRequestLink( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      if ( this.Result == DiffResult.Added )
        visitor.VisitRequestLink( this.Right );
      else
        visitor.VisitRequestLink( this.Left );
    }
  }
}
