using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Collection of character accesses, as compared by the 2.0.1 diff model; it is counted and
    /// visited like the other collections.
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
