using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Collection of character accesses, the type the 2.0.1 diff model's CharAccDiff compares. It
    /// has no way to add items and nothing fills it, so Count() is always 0; the
    /// traverser's VisitCharAccCollection does nothing with it.
    /// </summary>
    [Serializable]
    public class VCharAccCollection : VOdxElement
    {
        private readonly List<VOdxElement> mCollection;

        public VCharAccCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VOdxElement>();
            SetRootElement(iParent.GetRootElement());
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCharAccCollection(this);
        }
    }
}
