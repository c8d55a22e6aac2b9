/*
 * Records how two VReserved elements differ. It extends PositionableParamDiff with a bit-length
 * sub-diff kept in the inherited mProperties map, and routes visitors either to this node or to
 * one of the compared elements.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ReservedDiff : PositionableParamDiff, IDiffElement
  {
    public PrimitiveTypeDiff<uint> BitLength
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "BitLength", out diff );

        // The stored diff must be a PrimitiveTypeDiff<uint>. A PrimitiveTypeDiff<int> stored under
        // BitLength reads back as null because the generic arguments differ.
        return diff as PrimitiveTypeDiff<uint>;
      }

      set
      {
        mProperties[ "BitLength" ] = value;
      }
    }

    public VReserved Left
    {
      get { return mLeft as VReserved; }
      set { mLeft = value; }
    }

    public VReserved Right
    {
      get { return mRight as VReserved; }
      set { mRight = value; }
    }

    public ReservedDiff( VReserved left, VReserved right, DiffResult result )
      : base( left, right, result )
    {
    }

    public ReservedDiff( VReserved left, VReserved right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private ReservedDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitReserved( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      // Added sends Right to the visitor, and any other result sends Left.
      if ( this.Result == DiffResult.Added )
        visitor.VisitReserved( this.Right );
      else
        visitor.VisitReserved( this.Left );
    }
  }
}
