/*
 * Keeps the id lookup of a VOdx in step with its element tree. IdRefMapAdder enters referencable
 * elements under their ids. IdRefMapRemover takes those entries out again and also unhooks ODX
 * links from their targets and from the model's link set. Both read their maps from the VOdx at
 * construction, so a traversal only affects that model's maps.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class IdRefMapAdder : VOdxElementTraverser
    {
        /// <summary>
        /// Read once in the constructor; if the VOdx hands back null, DefaultProcess never inserts
        /// anything.
        /// </summary>
        private readonly VIdRefMap mIdRefMap;

        public IdRefMapAdder(VOdx odx)
        {
            mIdRefMap = odx.GetIdRefMap();
        }

        protected override void DefaultProcess(VOdxElement odxElement)
        {
            IReferencable referancable = odxElement as IReferencable;
            // Elements that are not IReferencable, or whose id is null or empty, are skipped
            // without error.
            if ((referancable != null) && (mIdRefMap != null) && !String.IsNullOrEmpty(referancable.GetId()))
            {
                mIdRefMap.Insert(referancable.GetId(), referancable);
            }
            return;
        }
    }

    [Serializable]
    public class IdRefMapRemover : VOdxElementTraverser
    {
        /// <summary>
        /// Both maps are captured at construction and stay the ones of the VOdx given then.
        /// </summary>
        private VIdRefMap mIdRefMap;

        private VOdxLinkSet mOdxLinkSet;

        public IdRefMapRemover(VOdx odx)
        {
            mIdRefMap = odx.GetIdRefMap();
            mOdxLinkSet = odx.OdxLinkSet();
        }

        protected override void DefaultProcess(VOdxElement odxElement)
        {
            IReferencable referancable = odxElement as IReferencable;
            // Like the adder, elements with a null or empty id are skipped; they were never entered.
            if ((referancable != null) && (mIdRefMap != null) && !String.IsNullOrEmpty(referancable.GetId()))
            {
                mIdRefMap.Remove(referancable.GetId(), referancable);
            }
            return;
        }

        /// <summary>
        /// The target drops its registration of this link before the link leaves the set, while the
        /// link can still name its target.
        /// </summary>
        public override void VisitOdxlink(VOdxlink item)
        {
            if ((item != null) && (mOdxLinkSet != null))
            {
                if (item.HasReferencable())
                {
                    item.GetReferencable().DeRegister(item);
                }
                mOdxLinkSet.Remove(item);
            }
            return;
        }
    }
}
