using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents the ODXLINK link to a Datablock
    /// It is derived from VOdxElement because it is neccessary to 
    /// pass down all Accept calls. The visitor can then handle the link.
    /// Seems AUTOSAR added a level to the ODXLINK-implementation.
    /// Without the 'link reference layer' the model is a bit smaller as links may be reused.
    /// Thus, the whole model needs to be changed for AUTOSAR integration. It will be easy to 
    /// derive from than VOdxElement and add it to most classes where a DatablockRef currently is
    /// implemented.
    /// </summary>
    [Serializable]
    public class VDatablockLink : VOdxElement
    {
        /// <summary>
        /// The resolved target is kept per thread and is not serialized. It is recreated after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VDatablock> mpDatablock;
        /// <summary>
        /// Holds the result of the costly link resolution. HasDatablock reads it before taking the
        /// lock.
        /// </summary>
        protected IModelCache<VDatablock> mpDatablockCache = null;

        [OnDeserialized]
        private void RestoreDatablockHolder(StreamingContext context)
        {
            mpDatablock = new ThreadLocal<VDatablock>();
        }

        protected ILink mpLink;

        public VDatablockLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDatablock = new ThreadLocal<VDatablock>();

            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDatablockLink(VDatablockLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder object.
            mpDatablock = new ThreadLocal<VDatablock>(); //According to the TUX/ODX Spec, a DATABLOCK REFERENCE may not contain a DATABLOCK

            if (iRhs.HasLink()) 
            {
                // The link is cloned with this element as owner and set without raising a change
                // while the copy is built.
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }

        }

        public VDatablockLink Clone(VOdxElement iParent)
        {
            return new VDatablockLink(this, iParent);
        }

        // Datablock

        /// <summary>Returns a reference to the datablock for this DATABLOCK-REF.</summary>
        /// <remarks>NON AUTOSAR Version</remarks>
        public VDatablock GetDatablock()
        {
            // Returns only what this thread last stored. Call HasDatablock first to resolve the
            // link and fill the value.
            return mpDatablock.Value;
        }

        /// <summary>Sets a reference for the datablock for this DATABLOCK-REF. </summary>
        /// <remarks>NON AUTOSAR Version</remarks>
        /// <param name="iDatablock">The POSSIBLE target for this DATABLOCK-REF.</param>
        /// <param name="linkType">The possible type the target and the DATABLOCK-REF may have.</param>
        /// <returns>true if the DATABLOCK-REF can reference the iDatablock, otherwise false.</returns>
        public bool SetDatablock(VDatablock iDatablock, VOdxlink.VLinkType linkType)
        {
            bool retValue = InnerSetDatablock(iDatablock, linkType);
            OnChanged();
            return retValue;
        }
        /// <summary>
        /// The target is stored even when the link cannot accept it. False means there is no
        /// ODXLINK, or SetReferencable refused the target or link type.
        /// </summary>
        private bool InnerSetDatablock(VDatablock iDatablock, VOdxlink.VLinkType linkType)
        {
            mpDatablock.Value = iDatablock;
            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink oLink = GetLink() as VOdxlink;
                if(oLink != null)
                {
                    return oLink.SetReferencable(iDatablock, linkType);
                }
            }
            return false;
        }

        /// <summary>Returns <c>true</c> if a target of this DATABLOCK-REF is already set, otherwise <c>false</c>.</summary>
        /// <remarks>NON AUTOSAR Version</remarks>
        /// <returns><c>true</c> is a target is set.</returns>
        public bool HasDatablock()
        {
            //first try to get it fast
            VDatablock result = null;
            // Fast path: a cached result, including a cached null for an unresolved link, is
            // reused without locking.
            if (mpDatablockCache != null && mpDatablockCache.TryGetResult(out result))
            {
                mpDatablock.Value = result;
                return result != null;
            }

            lock (this)
            {
                // Checked again under the lock so that two threads do not both resolve the link
                // and create a cache.
                if (mpDatablockCache != null && mpDatablockCache.TryGetResult(out result))
                {
                    mpDatablock.Value = result;
                    return result != null;
                }

                //expensive evaluation of reference
                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink oLink = GetLink() as VOdxlink;
                    if(oLink != null)
                    {
                        result = null;
                        if (oLink.Resolve())
                        {
                            result = oLink.GetReferencable() as VDatablock;
                        }
                    }
                    // The cache is created only when there is an ODXLINK. Without one, every call
                    // repeats this locked path and returns false.
                    mpDatablockCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VDatablock>(this, result);
                }
                mpDatablock.Value = result;
                return result != null;
            }
        }

        ///Link
        public ILink GetLink()
        {
            return mpLink;
        }

        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            OnChanged();
        }
        /// <summary>
        /// Removes the old ODXLINK from its target's incoming references before the link is
        /// replaced, so the target does not keep a link this element no longer owns. The cached
        /// target is left unchanged.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable referencable = GetLink().GetAsOdxlink().GetReferencable();
                referencable.References().Remove(GetLink().GetAsOdxlink());//in this list there might be references to this DatablockLink from the Datablock Object
            }
            mpLink = iLink;
        }

        public bool HasLink()
        {
            return !(mpLink == null);
        }

        // Visitor

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDatablockLink(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // The reference carries no child elements this class handles, so every tag is reported
            // as unhandled.
            return false; //there is no direct Datablock element as the tag name is DATABLOCK-REFERENCE but the XML type is DatablockLink
        }
    }
}
