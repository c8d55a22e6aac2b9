using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [IfLinkOuterClassifier] found
// [tSnref] found
	[Serializable] 
	public class VInParamIfLink : VOdxElement, IInParamIfSnrefOutParamIfSnrefChoice
	{
		#region Constructor
// GENERATED FROM ttOdxElement::member_constructors1
			public VInParamIfLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
			{
				// The resolved target is kept per thread, so a value set on one thread is not seen
				// by another; each thread refills it through HasInparamif.
				mpInparamif = new ThreadLocal<IInParamIf>();
			SetOdxTag(iOdxTagEnum);		
				SetRootElement(iOdxElement.GetRootElement());
			}
		
		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VInParamIfLink( VInParamIfLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
			{
				// A copy gets its own ThreadLocal instance, so the copy and the source do not share
				// a per-thread slot.
				mpInparamif = new ThreadLocal<IInParamIf>();
				// The link is cloned with this element as its owner, so the copy does not point
				// back into the source's link object.
				if (iRhs.HasLink())
				{
					ILink lOdxlink = iRhs.GetLink().CloneLink(this);	// returns an null reference if source==0
					this.InnerSetLink(lOdxlink);
				}
			}
		#endregion
		
		#region Member functions			
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VInParamIfLink Clone(VOdxElement iParent) 
			{
				return new VInParamIfLink(this, iParent) ;
			}
		public IInParamIfSnrefOutParamIfSnrefChoice CloneInParamIfSnrefOutParamIfSnrefChoice (VOdxElement iParent)
			{
				return Clone(iParent);
			}
		#endregion
		#region Member functions for attribute mInparamif
		/// \brief Returns the value of the optional field <b> mInparamif </b>.
		/// \brief This reference to a IN-PARAM or IN-PARAM-IF relation.
		public IInParamIf GetInparamif() {
			// This holds only what the current thread last resolved or set; it is null until
			// HasInparamif or SetInparamif has run on this thread.
			return mpInparamif.Value;		
		}
		
		/// \brief Sets the value of the optional field <b> mInparamif </b>.
		/// \brief @param iInparamif new value
		public void SetInparamif( IInParamIf iInparamif) {
			InnerSetInparamif(iInparamif);
			OnChanged();
		}

		/// <summary>
		/// Sets the value without raising a change notification; the resolver callback uses this so
		/// that a lookup does not mark the model as changed.
		/// </summary>
		private void InnerSetInparamif( IInParamIf iInparamif) {
			mpInparamif.Value = iInparamif;	
		}
		
		/// \brief Returns true if the optional field <b> mInparamif </b>.
		/// \brief @param iSrcContext for reference does exist
		public bool HasInparamif(VDiagLayer iDiagLayerContext,  VDiagComm iDiagCommContext) {
		
			IInParamIf lResult = null;
			// Fast path without the lock: on a cache hit the per-thread slot is refreshed from the
			// cache, so a thread that never resolved still sees the value.
			if (mpInparamifCache != null && mpInparamifCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out lResult))
			{
				this.mpInparamif.Value = lResult;
				return lResult != null;
			}
			lock(this)
			{
				// The check is repeated under the lock because another thread may have created the
				// cache between the first check and taking the lock.
				if (mpInparamifCache != null && mpInparamifCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out lResult))
				{
					this.mpInparamif.Value = lResult;
					return lResult != null;
				}
				
				// A cache is built only for short-name links; for any other link, or no link,
				// lResult stays null and the method returns false.
				if  (HasLink() && GetLink().IsSnref())
				{
					// The cache is made for the first context pair seen, and its factory runs the
					// resolver lambda for the layer and comm arguments it is given.
					mpInparamifCache = this.GetRootElement().GetModelCacheFactory().CreateSnRefModelCache(
															this, 
															iDiagLayerContext, 
															iDiagCommContext,
															(x,y) => 
															{
																// The callback locks this element again; the lock is
																// re-entrant, so it does not deadlock when the cache
																// calls back while HasInparamif holds it.
																lock (this)
																{												
																	VAbstractSnrefResolver lResolver = GetRootElement().GetSnrefResolver();
																	// Without a resolver on the root, resolving yields
																	// null and HasInparamif reports false.
																	if (lResolver != null)
																	{
																		// The "as" cast is not checked; this relies on the
																		// link having passed the IsSnref test at creation.
																		var lSnrefodxlink = this.GetLink() as VSnref;
																		IInParamIf lInparamif = lResolver.ResolveInParamIfSnref(lSnrefodxlink.GetShortName(), x, y);																		
																		this.InnerSetInparamif(lInparamif);
																		return lInparamif;
																	}
																	else return null;
																}
															});
					mpInparamifCache.TryGetResult(iDiagLayerContext, iDiagCommContext, out lResult);
				}
				// Also stores a null result, so a stale value left from an earlier lookup is
				// cleared on this thread.
				mpInparamif.Value = lResult;
				return lResult != null;
			}
		}
		#endregion
		#region Member functions for attribute mLink
		/// \brief Returns the value of the field <b> mLink </b>.
		/// \brief abelement odxlink
		public ILink GetLink() {
			return mpLink;
		}
		
		/// \brief Sets the value of the field <b> mLink </b>.
		/// \brief @param iLink new value
		public void SetLink( ILink iLink) {
			InnerSetLink(iLink);
			OnChanged();
		}
		
		/// \brief Sets the value of the field <b> mLink </b>.
		/// \brief @param iLink new value
		private void InnerSetLink( ILink iLink) {
			// Before a link is replaced, the old ODX link is taken out of its target's reference
			// list, so the target no longer lists this element as a referrer.
			if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
			{
				IReferencable linkTarget = GetLink().GetAsOdxlink().GetReferencable();
				linkTarget.References().Remove(GetLink().GetAsOdxlink());
			}
			// The new link is not registered with its target here.
			this.mpLink = iLink;
		}
		
		/// \brief Returns true if the field <b> mLink </b> has a valid object assigned, otherwise returns false.
		public bool HasLink() {
			return this.mpLink != null;
		}
		#endregion
		#region Member functions for visitor pattern
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitInParamIfLink(this);
		}
		#endregion
		#region Odx inheritance status functions
		/// \brief Returns true if the concrete object implements the type interface <b> IInParamIfSnref </b>, otherwise returns false.
		/// \brief representative for the subordinate type analysis
		/// @return true if the concrete object implements the type interface
		///			\c IInParamIfSnrefOutParamIfSnrefChoice
		public bool IsInParamIfSnref()	{ return mpLink.IsSnref(); }
// GENERATED FROM ttIfLinks1::IFLINK_AS_0
		/// \brief Returns the type safe dynamic downcast to <b> IInParamIfSnref </b>.
		/// \brief representative for the subordinate type analysis
		/// @return always this
		public VInParamIfLink GetAsInParamIfSnref() { return this; }

		/// \brief Returns true if the concrete object implements the type interface <b> IOutParamIfSnref </b>, otherwise returns false.
		/// \brief representative for the subordinate type analysis
		/// @return true if the concrete object implements the type interface
		///			\c IInParamIfSnrefOutParamIfSnrefChoice
// GENERATED FROM ttIfLinks1::IFLINK_IS_1
		public	bool IsOutParamIfSnref()	{ return false; }
		
// GENERATED FROM ttIfLinks1::IFLINK_AS_1
		/// \brief Returns the type safe dynamic downcast to <b> IOutParamIfSnref </b>.
		/// \brief representative for the subordinate type analysis
		/// @return always null
		public VOutParamIfLink GetAsOutParamIfSnref() { return null; }

// GENERATED FROM ttOdxElement::date451
// GENERATED FROM ttOdxElement::date481
		#endregion
// GENERATED FROM ttOdxSchema1::handleSnref
// GENERATED FROM ttOdxElement::ODXELEMENT_DECLARE_handleTag
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{	
			// handle tag for the element <INPARAM-IF-SNREF> 
			
			return false;
		}
		
// GENERATED FROM ttOdxElement::ODXELEMENT_DECLARE_handleString
		#endregion               
		#region Member attribute variables			
		[NonSerialized]
		protected ThreadLocal<IInParamIf> mpInparamif;
		protected IModelCache<IInParamIf, VDiagLayer, VDiagComm> mpInparamifCache; 
		/// \brief local copy of attribute mLink
		protected ILink mpLink;
		[OnDeserialized]
		private void OnDeserializedInparamif(StreamingContext iContext)
		{
			mpInparamif = new ThreadLocal<IInParamIf>();
		}
		#endregion
	}
}			
