using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Implementation for the D-VARIABLE-REF and D-VARIABLES-REF tag of ODX
    /// </summary>
    [Serializable]
    public class VDiagVariableLink : VOdxElement, IDiagVariableProxy
    {
        #region inner data
        
        /// <summary>
        /// The resolved variable is kept per thread and is not serialized; after deserialization it
        /// is recreated empty by the deserialization callback.
        /// </summary>
        [NonSerialized]
        protected System.Threading.ThreadLocal<VDiagVariable> mpDiagVariable;
        /// <summary>
        /// The cache maps a diagnostic layer context to the resolved variable and is created lazily
        /// by HasDiagVariable.
        /// </summary>
        protected IModelCache<VDiagVariable, VDiagLayer> mpDiagVariableCache;
        protected ILink mpLink;

        #endregion

        #region construct and copy

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iOdxElement"></param>
        /// <param name="iOdxTagEnum"></param>
        public VDiagVariableLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            mpDiagVariable = new System.Threading.ThreadLocal<VDiagVariable>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());

        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="iRhs">the element to be copied</param>
        /// <param name="iParent">the parent of the copy</param>
        public VDiagVariableLink(VDiagVariableLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The clone gets its own per-thread slot, so a value resolved on one of them is
            // not seen by the other.
            mpDiagVariable = new System.Threading.ThreadLocal<VDiagVariable>();

            if (iRhs.HasLink())
            {
                // The link is cloned with the copy as owner; the cache is not copied and is
                // rebuilt on the first lookup.
                ILink link = iRhs.GetLink().CloneLink(this);
                this.InnerSetLink(link);
            }
        }

        #endregion

        #region clone

        /// <summary>
        /// Clone the element
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public VDiagVariableLink Clone(VOdxElement iParent)
        {
            return new VDiagVariableLink(this, iParent);
        }

        /// <summary>
        /// Clone the element as a IDiagVariableProxy
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public IDiagVariableProxy CloneDiagVariableProxy(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #endregion

        #region interface implementation

        /// <summary>
        /// Get the resolved variable
        /// </summary>
        /// <returns>null, if not resolved</returns>
        public VDiagVariable GetDiagVariable()
        {
            return mpDiagVariable.Value;
        }

        /// <summary>
        /// Get the resolved variable set
        /// </summary>
        /// <param name="iDiagVariable">the variable</param>
        /// <param name="linkType">Type of the link within the ODX data  - structural or associative</param>
        /// <returns>true, if succeeded</returns>
        public bool SetDiagVariable(VDiagVariable iDiagVariable, VOdxlink.VLinkType linkType)
        {
            bool ok = InnerSetDiagVariable(iDiagVariable, linkType);
            OnChanged();
            return ok;
        }

        private bool InnerSetDiagVariable(VDiagVariable iDiagVariable, VOdxlink.VLinkType linkType)
        {
            // The per-thread value is set even when the link is not an ODX link; only an ODX link
            // gets the variable registered as its target.
            mpDiagVariable.Value = iDiagVariable;
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = GetLink() as VOdxlink;
                if (odxlink != null)
                {
                    return odxlink.SetReferencable(iDiagVariable, linkType);
                }
            }
            return false;
        }

        /// <summary>
        /// Question, if the link resolves to a (<see cref="VDiagVariable" />)
        /// </summary>
        /// <returns>true, if resolved</returns>
        public bool HasDiagVariable()
        {
            return HasDiagVariable(null);
        }

        /// <summary>
        /// Question, if the link resolves to a (<see cref="VDiagVariable" />) in the given context
        /// </summary>
        /// <param name="iContext">the diag layer context</param>
        /// <returns>true, if resolved</returns>
        public bool HasDiagVariable(VDiagLayer iContext)
        {
            VDiagVariable result = null;
            // Fast path without locking; if the cache already has a result for the context, it is
            // returned at once.
            if (null != mpDiagVariableCache && mpDiagVariableCache.TryGetResult(iContext, out result))
            {
                mpDiagVariable.Value = result;
                return result != null;
            }

            lock (this)
            {
                // The check is repeated under the lock because another thread may have built the
                // cache after the first check.
                if (null != mpDiagVariableCache && mpDiagVariableCache.TryGetResult(iContext, out result))
                {
                    mpDiagVariable.Value = result;
                    return result != null;
                }
                
                if (HasLink() && GetLink().IsSnref() )
                {
                    // A short-name link resolves lazily per context via the root's resolver; the
                    // callback locks this again, which works because Monitor locks are re-entrant.
                    mpDiagVariableCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache<VDiagVariable, VDiagLayer>(this, iContext,
                        (x =>
                        {
                            lock (this)
                            {
                                VAbstractSnrefResolver resolver = GetRootElement().GetSnrefResolver();
                                if (resolver != null)
                                {
                                    VSnref snref = GetLink() as VSnref;
                                    VDiagVariable rdv = resolver.ResolveDiagVariableSnref(snref.GetShortName(), x);                                    
                                    // endLinkType is passed because a short-name resolution has no
                                    // ODX link type.
                                    this.InnerSetDiagVariable(rdv, VOdxlink.VLinkType.endLinkType);
                                    return rdv;
                                }
                                return null;
                            }
                        }));
                    
                    mpDiagVariableCache.TryGetResult(iContext, out result);
                }
     
                // An ODX link is resolved once here, and the cache stores the fixed result
                // whatever the context.
                if (HasLink() &&  GetLink().IsOdxlink())
                {
                    VOdxlink eachLink = GetLink() as VOdxlink;
                    if (eachLink != null)
                    {
                        result = null;
                        if (eachLink.Resolve())
                        {
                            result = eachLink.GetReferencable() as VDiagVariable;
                        }
                    }
                    mpDiagVariableCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VDiagVariable, VDiagLayer>(this, iContext, result);
                }
                // The result of this call is kept as the thread's current value, so
                // GetDiagVariable reflects the last context queried.
                mpDiagVariable.Value = result;
                return result != null;
            }
        }

        /// <summary>
        /// Get the link
        /// </summary>
        /// <returns>the link</returns>
        public ILink GetLink()
        {
            return mpLink;
        }

        /// <summary>
        /// Set the link
        /// </summary>
        /// <param name="iLink">the new link</param>
        public void SetLink(ILink iLink)
        {
            this.InnerSetLink(iLink);
            OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            if (this.HasLink() && GetLink().IsOdxlink() &&
                GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable referencable = GetLink().GetAsOdxlink().GetReferencable();
                // The old target forgets this link before the link is replaced, so its reference
                // list does not keep a detached link.
                referencable.References().Remove(GetLink().GetAsOdxlink());
            }
            mpLink = iLink;
        }


        /// <summary>
        /// Question, if a valid link is present
        /// </summary>
        /// <returns>true, if there is a link</returns>
        public bool HasLink()
        {
            return mpLink != null;
        }

        #endregion

        #region double dispatch

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagVariableLink(this);
        }

        #endregion

        #region overridden virtual methods

        /// <summary>
        /// Is this element a reference to a diag variable?
        /// </summary>
        /// <returns>true, whatever kind of link it uses</returns>
        public bool IsDiagVariableRef()
        {
            return true;
        }

        /// <summary>
        /// Get this as a reference
        /// </summary>
        /// <returns>The reference to this</returns>
        public VDiagVariableLink GetAsDiagVariableRef()
        {
            return this;
        }

        /// <summary>
        /// This element is no Diagnostic variable
        /// </summary>
        /// <returns>always false</returns>
        public bool IsDiagVariable()
        {
            return false;
        }

        /// <summary>
        /// This element is not a Diagnostic variable
        /// </summary>
        /// <returns>always null</returns>
        public VDiagVariable GetAsDiagVariable()
        {
            return null;
        }

        #endregion

        #region deserialisation

        /// <summary>
        /// Inherited from <see cref="VOdxElement"/>
        /// </summary>
        /// <param name="iTagEnum">The Tag enum</param>
        /// <param name="iElementName">The child element</param>
        /// <returns>false</returns>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // Link elements take no children; the link is set directly, not through tag handling.
            return false;
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDiagVariableLinkDeserialized(System.Runtime.Serialization.StreamingContext iContext)
        {
            mpDiagVariable = new System.Threading.ThreadLocal<VDiagVariable>();
        }

        #endregion
    }
}
