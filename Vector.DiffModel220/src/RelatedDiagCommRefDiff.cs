/*
 * Records how two VRelatedDiagCommRef elements differ, building on OdxlinkDiff rather than
 * OdxElementDiff. The relation type is kept as a string primitive diff and the referenced diag
 * comm as a DiagCommDiff, both in the inherited mProperties map. Left and Right expose the
 * compared references.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class RelatedDiagCommRefDiff : OdxlinkDiff, IDiffElement
  {
    public PrimitiveTypeDiff<string> RelationType
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "RelationType", out diff );

        return diff as PrimitiveTypeDiff<string>;
      }

      set
      {
        mProperties[ "RelationType" ] = value;
      }
    }

    public DiagCommDiff DiagComm
    {
      get
      {
        IDiffElement diff = null;
        if ( mProperties != null )
          mProperties.TryGetValue( "DiagComm", out diff );

        // Returns null if the entry is absent and also if it is not a DiagCommDiff, so a caller
        // cannot tell those two cases apart from the result.
        return diff as DiagCommDiff;
      }

      set
      {
        mProperties[ "DiagComm" ] = value;
      }
    }

    public VRelatedDiagCommRef Left
    {
      get { return mLeft as VRelatedDiagCommRef; }
      set { mLeft = value; }
    }

    public VRelatedDiagCommRef Right
    {
      get { return mRight as VRelatedDiagCommRef; }
      set { mRight = value; }
    }

    public RelatedDiagCommRefDiff( VRelatedDiagCommRef left, VRelatedDiagCommRef right, DiffResult result )
      : base( left, right, result )
    {
    }

    public RelatedDiagCommRefDiff( VRelatedDiagCommRef left, VRelatedDiagCommRef right )
      : this( left, right, DiffResult.Unknown )
    {
    }

    
    /// <summary>
    /// Being private, this constructor lets only code inside this class create a diff with no sides
    /// and an Unknown result.
    /// </summary>
    private RelatedDiagCommRefDiff()
      : this( null, null, DiffResult.Unknown )
    {
    }

    public override void Accept( OdxDiffModelVisitor visitor )
    {
      visitor.VisitRelatedDiagCommRef( this );
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      if ( this.Result == DiffResult.Added )
        visitor.VisitRelatedDiagCommRef( this.Right );
      else
        visitor.VisitRelatedDiagCommRef( this.Left );
    }
  }
}
