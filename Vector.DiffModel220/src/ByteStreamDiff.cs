/*
 * Holds the difference between two byte streams. It keeps no child entries of its own; it only
 * types Left and Right and forwards itself, or one compared element, to a visitor.
 */
using System.Xml.Serialization;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public class ByteStreamDiff : OdxElementDiff
  {
    public new VByteStream Left
    {
      get { return mLeft as VByteStream;}
      set { mLeft=value;}
    }
    public new VByteStream Right
    {
      get { return mRight as VByteStream; }
      set { mRight=value;}
    }
    public ByteStreamDiff(VByteStream left, VByteStream right, DiffResult result) : base(left, right, result) {}
    public ByteStreamDiff(VByteStream left, VByteStream right) : this(left, right, DiffResult.Unknown) {}
    private ByteStreamDiff() : this(null, null, DiffResult.Unknown){}

    public override void Accept(OdxDiffModelVisitor visitor)
    {
      visitor.VisitByteStream(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      // For an added stream only the right side exists, so Right is visited; otherwise Left is.
      if(Result==DiffResult.Added)
      {
        visitor.VisitByteStream(Right);
      }
      else
      {
        visitor.VisitByteStream(Left);
      }
    }
  }
}
