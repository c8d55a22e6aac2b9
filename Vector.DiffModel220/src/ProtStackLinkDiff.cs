/*
 * Records how two VProtStackLink elements differ, storing the sub-diffs for its link and protocol
 * stack in the inherited mProperties map under fixed string keys. Left and Right narrow the
 * inherited sides to VProtStackLink. The two Accept overloads send a visitor either to this diff
 * node or to one of the compared elements.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ProtStackLinkDiff : OdxElementDiff, IDiffElement
  {
    public ILinkDiff Link
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Link", out diff );

        // The as cast returns null rather than throwing when the stored entry does not implement
        // ILinkDiff.
        return diff as ILinkDiff;
      }

      set
      {
        mProperties[ "Link" ] = value;
      }
    }

    public ProtStackDiff ProtStack
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "ProtStack", out diff );

        return diff as ProtStackDiff;
      }

      set
      {
        mProperties[ "ProtStack" ] = value;
      }
    }

    public VProtStackLink Left
    {
      get { return mLeft as VProtStackLink; }
      set { mLeft = value; }
    }

    public VProtStackLink Right
    {
      get { return mRight as VProtStackLink; }
      set { mRight = value; }
    }

    public ProtStackLinkDiff( VProtStackLink left, VProtStackLink right, DiffResult result )
      : base( left, right, result )
    {
    }

    public ProtStackLinkDiff( VProtStackLink left, VProtStackLink right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private ProtStackLinkDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitProtStackLink( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      // An Added result visits Right, and every other result, Unknown included, visits Left.
      if ( this.Result == DiffResult.Added )
        visitor.VisitProtStackLink( this.Right );
      else
        visitor.VisitProtStackLink( this.Left );
    }
  }
}
