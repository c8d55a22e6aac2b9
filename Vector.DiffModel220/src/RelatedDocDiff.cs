/*
 * Records how two VRelatedDoc elements differ, keeping an XdocDiff and a DescriptionDiff in the
 * inherited mProperties map under the keys Xdoc and Desc. The Accept overloads let one visitor
 * walk diff nodes and another walk the compared VRelatedDoc elements.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class RelatedDocDiff : OdxElementDiff, IDiffElement
  {
    public XdocDiff Xdoc
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Xdoc", out diff );

        return diff as XdocDiff;
      }

      set
      {
        // Assigning null stores a null entry under Xdoc. The getter then returns null, exactly as
        // it does for an absent entry.
        mProperties[ "Xdoc" ] = value;
      }
    }

    public DescriptionDiff Desc
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "Desc", out diff );

        return diff as DescriptionDiff;
      }

      set
      {
        mProperties[ "Desc" ] = value;
      }
    }

    public VRelatedDoc Left
    {
      get { return mLeft as VRelatedDoc; }
      set { mLeft = value; }
    }

    public VRelatedDoc Right
    {
      get { return mRight as VRelatedDoc; }
      set { mRight = value; }
    }

    public RelatedDocDiff( VRelatedDoc left, VRelatedDoc right, DiffResult result )
      : base( left, right, result )
    {
    }

    public RelatedDocDiff( VRelatedDoc left, VRelatedDoc right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    private RelatedDocDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitRelatedDoc( this );
    }

    /// <summary>
    /// The side is chosen by Result alone: Added visits Right, and anything else visits Left.
    /// </summary>
    public override void Accept( VOdxElementVisitor visitor )
    {
      if ( this.Result == DiffResult.Added )
        visitor.VisitRelatedDoc( this.Right );
      else
        visitor.VisitRelatedDoc( this.Left );
    }
  }
}
