/*
 * Abstract diff layer that only narrows Left and Right to VComplexDop and passes both sides and
 * the result to DopBaseDiff; it adds no child entries.
 */
using System.Xml.Serialization;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
  public abstract class ComplexDopDiff : DopBaseDiff
  {
    public new VComplexDop Left
    {
      // Null when mLeft is not a VComplexDop.
      get { return mLeft as VComplexDop; }
      set { mLeft=value; }
    }
    public new VComplexDop Right
    {
      get { return mRight as VComplexDop; }
      set { mRight=value; }
    }
    public ComplexDopDiff(VComplexDop left, VComplexDop right, DiffResult result) : base(left, right, result){}
    public ComplexDopDiff(VComplexDop left, VComplexDop right) : this(left, right, DiffResult.Unknown) {}
    private ComplexDopDiff() : this(null, null, DiffResult.Unknown){}
  }
}
