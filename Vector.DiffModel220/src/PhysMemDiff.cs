/*
 * Holds the comparison of two VPhysMem elements, left and right, as a diff node whose child diffs
 * sit in the inherited mProperties dictionary under string keys. Typed properties read and write
 * those entries, and the two Accept overloads route either this diff or one of the compared
 * elements to a visitor.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PhysMemDiff : QualifiedDiff, IDiffElement
    {
        public PhysSegmentCollectionDiff PhysSegmentCollection
        {
            get
            {
                // The getter returns null in three cases: the dictionary is absent, no
                // "PhysSegmentCollection" entry exists, or the stored child is not a
                // PhysSegmentCollectionDiff.
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("PhysSegmentCollection", out child);
                }

                return child as PhysSegmentCollectionDiff;
            }
            set
            {
                // Indexer assignment adds or replaces the entry, so this key must match the
                // getter's key exactly.
                mProperties["PhysSegmentCollection"] = value;
            }
        }
        public PrimitiveTypeDiff<System.String> Id
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Id", out child);
                }

                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }
        public PrimitiveTypeDiff<System.String> Oid
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out child);
                }

                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }
        public new VPhysMem Left
        {
            get{return mLeft as VPhysMem;}
            set{mLeft = value;}
        }
        public new VPhysMem Right
        {
            get{return mRight as VPhysMem;}
            set{mRight = value;}
        }
        public PhysMemDiff(VPhysMem left, VPhysMem right, DiffResult result) : base(left, right, result)
        {
        }
        public PhysMemDiff(VPhysMem left, VPhysMem right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PhysMemDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysMem(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; every other result, including Unknown from the shorter
            // constructor, visits Left, so a Removed diff hands the visitor its left element.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPhysMem(this.Right);
            }
            else
            {
                visitor.VisitPhysMem(this.Left);
            }
        }
    }
}
