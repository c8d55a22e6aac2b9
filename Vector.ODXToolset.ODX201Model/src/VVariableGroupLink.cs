using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Reference to a variable group through an ILink. The resolved target is cached per model
        /// and also kept per thread.
        /// </summary>
        [Serializable]
        public class VVariableGroupLink : VOdxElement
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VVariableGroupLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        // The resolved target is held per thread so that concurrent readers do not
                        // overwrite each other's last result.
                        mpVariableGroup = new ThreadLocal<VVariableGroup>();

                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());
                }
                /// <summary>
                /// standard copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VVariableGroupLink(VVariableGroupLink iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // The copy gets its own ThreadLocal object, so setting the target
                        // on one link does not change it for the other.
                        mpVariableGroup = new ThreadLocal<VVariableGroup>();

                        if (iRhs.HasLink())
                        {
                                // The link is cloned with this element as its parent and stored
                                // through InnerSetLink, so no change notification fires while
                                // copying.
                                ILink link = iRhs.GetLink().CloneLink(this);
                                InnerSetLink(link);
                        }
                }

                /* standard automatic c# clone mechanism*/
                public VVariableGroupLink Clone(VOdxElement iParent)
                {
                        return new VVariableGroupLink(this, iParent);
                }


                /// <summary>
                /// abstract Getter for the derefered reference mVariableGroup
                /// </summary>
                /// <returns> the reference without ownership </returns>
                public VVariableGroup GetVariableGroup()
                {
                        return mpVariableGroup.Value ; 
                }

                /// <summary>
                /// Setter for the reference mVariableGroup
                /// </summary>
                /// <param name="iVariableGroup">the reference to set  </param>
                public Boolean SetVariableGroup(VVariableGroup iVariableGroup, VOdxlink.VLinkType linkType)
                {
                        Boolean res = InnerSetVariableGroup(iVariableGroup, linkType);
                        OnChanged();
                        return res;
                }

                /// <summary>
                /// The per-thread target is stored even when there is no ODX link, in which case
                /// the method returns false.
                /// </summary>
                private Boolean InnerSetVariableGroup(VVariableGroup iVariableGroup, VOdxlink.VLinkType linkType)
                {
                    mpVariableGroup.Value = iVariableGroup ; 

                        if (HasLink() && GetLink().IsOdxlink())
                        {
                                VOdxlink  odxLink = GetLink() as VOdxlink;
                                if (null != odxLink)
                                {
                                        return odxLink.SetReferencable(iVariableGroup, linkType);
                                }
                        }
                        return false;
                }

                /// <summary>
                /// predicate to decide if derefered the reference mVariableGroup is valid
                /// </summary>
                /// <returns> true if the derefered is valid </returns>
                public Boolean HasVariableGroup()
                {
                        VVariableGroup  cachedResult = null;
                        if (null != mpVariableGroupCache && mpVariableGroupCache.TryGetResult(out cachedResult))
                        {
                            mpVariableGroup.Value = cachedResult;
                            return !(null == cachedResult);
                        }

                        lock (this) 
                            {
                                VVariableGroup  result = null;


                                if (null != mpVariableGroupCache && mpVariableGroupCache.TryGetResult(out result))
                                {
                                    mpVariableGroup.Value = result;
                                    return !(null == result); 
                                }
                                else if (HasLink() && GetLink().IsOdxlink())
                                {
                                        VOdxlink  odxLink = GetLink() as VOdxlink;
                                        if (null != odxLink)
                                        {
                                                result = null;
                                                if (odxLink.Resolve())
                                                {
                                                        result = odxLink.GetReferencable() as VVariableGroup ;
                                                }
                                        }

                                    // The cache is created even when resolving fails, so a null
                                    // result is cached and the link is not resolved again while
                                    // that cache returns it.
                                    mpVariableGroupCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, result); 
                                }

                                // With no cache and no ODX link, null is stored and false is
                                // returned without creating a cache.
                                mpVariableGroup.Value = result;
                                return !(null == result); 
                            }
                }

                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public ILink GetLink()
                {
                        return mpLink;
                }

                /// <summary>
                /// Setter for the child element
                /// </summary>
                /// <param name="iLink"> the new value of the reference to the element</param>
                public void SetLink(ILink iLink)
                {
                        InnerSetLink(iLink);
                        OnChanged();
                }

                /// <summary>
                /// The old ODX link is removed from its target's reference list before it is
                /// replaced. The cached target is left as it is.
                /// </summary>
                private void InnerSetLink(ILink iLink)
                {
                        if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
                        {
                                IReferencable iRoot = GetLink().GetAsOdxlink().GetReferencable();
                                iRoot.References().Remove(GetLink().GetAsOdxlink());
                        }
                        mpLink = iLink;
                }

                /// <summary>
                /// predicate to decide if element is present
                /// </summary>
                /// <returns> true if element is set </returns>
                public bool HasLink()
                {
                        return !(null == mpLink);
                }


                /// <summary>
                /// A ThreadLocal cannot be serialized, so after deserialization this field is
                /// rebuilt empty.
                /// </summary>
                [NonSerialized]
                protected ThreadLocal<VVariableGroup> mpVariableGroup;

                [OnDeserialized]
                private void RestoreVariableGroupHolder(StreamingContext context)
                {
                        mpVariableGroup = new ThreadLocal<VVariableGroup>();
                }

                protected IModelCache<VVariableGroup> mpVariableGroupCache;

                protected ILink mpLink;


                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitVariableGroupLink(this);
                }

                /// <summary>
                /// Has no child tags; every tag is refused.
                /// </summary>
                public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
                {
                        switch (iTagEnum)
                        {
                                default:
                                        return false;
                        }
                }
        }


}//namespace
