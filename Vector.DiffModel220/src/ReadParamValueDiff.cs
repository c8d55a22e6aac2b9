/*
 * Records how two VReadParamValue elements differ. PhysConstantValue and Semantic are string
 * primitive diffs and InParamIfLink is a link diff, and all three are kept in the inherited
 * mProperties map. Typed accessors wrap that map, and the Accept overloads hand a visitor either
 * this node or one side's element.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ReadParamValueDiff : OdxElementDiff, IDiffElement
  {
    public PrimitiveTypeDiff<string> PhysConstantValue
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "PhysConstantValue", out diff );

        // PhysConstantValue and Semantic share the type PrimitiveTypeDiff<string>, so this cast
        // cannot catch an entry that was stored under the other of these two keys.
        return diff as PrimitiveTypeDiff<string>;
      }

      set
      {
        mProperties[ "PhysConstantValue" ] = value;
      }
    }

    public InParamIfLinkDiff InParamIfLink
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "InParamIfLink", out diff );

        return diff as InParamIfLinkDiff;
      }

      set
      {
        mProperties[ "InParamIfLink" ] = value;
      }
    }

    public PrimitiveTypeDiff<string> Semantic
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Semantic", out diff );

        return diff as PrimitiveTypeDiff<string>;
      }

      set
      {
        mProperties[ "Semantic" ] = value;
      }
    }

    public VReadParamValue Left
    {
      // Returns null when the inherited left side is null or holds an element that is not a
      // VReadParamValue.
      get { return mLeft as VReadParamValue; }
      set { mLeft = value; }
    }

    public VReadParamValue Right
    {
      get { return mRight as VReadParamValue; }
      set { mRight = value; }
    }

    public ReadParamValueDiff( VReadParamValue left, VReadParamValue right, DiffResult result )
      : base( left, right, result )
    {
    }

    public ReadParamValueDiff( VReadParamValue left, VReadParamValue right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private ReadParamValueDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitReadParamValue( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      // For example, a diff built with a null left side, a non-null right side and
      // DiffResult.Added visits the right element.
      if ( this.Result == DiffResult.Added )
        visitor.VisitReadParamValue( this.Right );
      else
        visitor.VisitReadParamValue( this.Left );
    }
  }
}
