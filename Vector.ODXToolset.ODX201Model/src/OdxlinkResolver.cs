/*
 * Walks the model and, for each non-null ODXLINK it visits, resolves that link and adds it to the
 * document's link set captured at construction.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class OdxlinkResolver : VOdxElementTraverser
  {
    public OdxlinkResolver(VOdx odx)
    {
      mOdxLinkSet = odx.OdxLinkSet();
    }

    public override void VisitOdxlink(VOdxlink item)
    {
      // If the document gave no link set, visited links are neither resolved nor recorded.
      if (item != null && mOdxLinkSet != null)
      {
        item.Resolve();
        mOdxLinkSet.Add(item);
      }
    }

    private readonly VOdxLinkSet mOdxLinkSet;
  }
}
