/*
 * Records how two VReadDiagCommConnector elements differ, with one sub-diff each for the read
 * parameter value collection, the diag comm link and the output parameter interface link, all kept
 * in the inherited mProperties map. Each getter only finds what its setter stored under exactly
 * the same key text.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ReadDiagCommConnectorDiff : OdxElementDiff, IDiffElement
  {
    public ReadParamValueCollectionDiff ReadParamValueCollection
    {
      get
      {
        IDiffElement diff = null;
        // When mProperties itself is null, diff stays null, so the getter returns null instead of
        // throwing.
        if ( mProperties != null )
          mProperties.TryGetValue( "ReadParamValueCollection", out diff );

        return diff as ReadParamValueCollectionDiff;
      }

      set
      {
        mProperties[ "ReadParamValueCollection" ] = value;
      }
    }

    public DiagCommLinkDiff DiagCommLink
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "DiagCommLink", out diff );

        return diff as DiagCommLinkDiff;
      }

      set
      {
        // Stores the value under the key the getter reads. A DiagCommLinkDiff put here comes back
        // from DiagCommLink, while any other IDiffElement type reads back as null.
        mProperties[ "DiagCommLink" ] = value;
      }
    }

    public OutParamIfLinkDiff OutParamIfLink
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "OutParamIfLink", out diff );

        return diff as OutParamIfLinkDiff;
      }

      set
      {
        mProperties[ "OutParamIfLink" ] = value;
      }
    }

    public VReadDiagCommConnector Left
    {
      get { return mLeft as VReadDiagCommConnector; }
      set { mLeft = value; }
    }

    public VReadDiagCommConnector Right
    {
      get { return mRight as VReadDiagCommConnector; }
      set { mRight = value; }
    }

    public ReadDiagCommConnectorDiff( VReadDiagCommConnector left, VReadDiagCommConnector right, DiffResult result )
      : base( left, right, result )
    {
    }

    /// <summary>
    /// Leaves the result as DiffResult.Unknown. The VOdxElementVisitor overload of Accept treats
    /// that like any other non-Added result and visits Left.
    /// </summary>
    public ReadDiagCommConnectorDiff( VReadDiagCommConnector left, VReadDiagCommConnector right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private ReadDiagCommConnectorDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitReadDiagCommConnector( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      if ( this.Result == DiffResult.Added )
        visitor.VisitReadDiagCommConnector( this.Right );
      else
        visitor.VisitReadDiagCommConnector( this.Left );
    }
  }
}
