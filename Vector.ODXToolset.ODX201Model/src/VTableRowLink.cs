using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
    #region VTableRowLink

    /// <summary>
    /// Implements the ODX element type VTableRowLink describing the XML schema element 'TABLE-ROW-REF'.
    /// </summary>
    /// 
    /// <remarks>
    /// 	<para>
    /// 	Defined in VTableRowLink.xsd
    /// 	</para>
    /// </remarks>

    [Serializable()]
    public class VTableRowLink : VOdxElement, IRowWrapper, ITableRefTableRowRefChoice
    {
        #region members

        /// <summary>
        /// TableRow
        /// </summary>
        [NonSerialized]
        protected ThreadLocal<VTableRow> mpTableRow;

        [OnDeserialized]
        private void OnDeserializedTableRowLink(StreamingContext context)
        {
            mpTableRow = new ThreadLocal<VTableRow>();
        }

        /// <summary>
        /// ModelCache
        /// </summary>
        protected IModelCache<VTableRow> mpTableRowCache;

        /// <summary>
        /// Provides the openton to have a VOdxlink as content
        /// </summary>
        protected ILink mpLink;
        #endregion
	
		#region public methods
		public VTableRowLink( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)            
			: base(iOdxElement)
		{
            // The resolved row is held per thread, so each thread sees its own cached target.
            mpTableRow = new ThreadLocal<VTableRow>();             
            SetOdxTag(iOdxTagEnum);             
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VTableRowLink(VTableRowLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own per-thread holder rather than sharing the source's.
            mpTableRow = new ThreadLocal<VTableRow>();
            if (iRhs.HasLink())
            {
                // The link is cloned with this element as its parent and installed without raising
                // OnChanged, because the object is still being constructed.
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }

        public VTableRowLink Clone(VOdxElement iParent)
        {
            return new VTableRowLink(this, iParent);
        }

        public IRowWrapper CloneRowWrapper(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public ITableRefTableRowRefChoice CloneTableRefTableRowRefChoice(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VTableRow GetTableRow()
        {
            return mpTableRow.Value;
        }
		
        public bool SetTableRow(VTableRow iTableRow, VOdxlink.VLinkType linkType)
        {
            // The row is stored and the link is updated before OnChanged is raised, so listeners
            // see the new target.
            var toReturn = InnerSetTableRow(iTableRow, linkType);
            OnChanged();
            return toReturn;
        }

        private bool InnerSetTableRow(VTableRow iTableRow, VOdxlink.VLinkType linkType)
        {
            // The row is stored even when there is no ODX link; in that case the result is false.
            mpTableRow.Value = iTableRow;
            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink referenceLink = GetLink() as VOdxlink;
                if (referenceLink != null)
                    return referenceLink.SetReferencable(iTableRow, linkType);
            }
            return false;
        }

		/// <summary>
		/// Checks for is assigned.
		/// </summary>
		/// <returns>True if mpTableRow has been set, False otherwise </returns>
        public bool HasTableRow()
        {
            VTableRow tableRow = null;
            //use the cache if it works
            if (mpTableRowCache != null && mpTableRowCache.TryGetResult(out tableRow))
            {
                mpTableRow.Value = tableRow;
                return tableRow != null;
            }
            lock (this)
            {
                // The cache is checked again under the lock because another thread may have filled
                // it between the first check and taking the lock.
                if (mpTableRowCache != null && mpTableRowCache.TryGetResult(out tableRow))
                {
                    mpTableRow.Value = tableRow;
                    return tableRow != null;
                }
                if (HasLink() && GetLink().IsOdxlink())
                {
                    VOdxlink referenceLink = GetLink() as VOdxlink;
                    if (referenceLink != null)
                    {
                        // If the link cannot be resolved, or its target is not a VTableRow, the
                        // cached result is null and HasTableRow returns false.
                        tableRow = null;
                        if (referenceLink.Resolve())
                        {
                            tableRow = referenceLink.GetReferencable() as VTableRow;
                        }
                    }
                    //Setup the cache for this object
                    mpTableRowCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, tableRow);
                }
                mpTableRow.Value = tableRow;
                return tableRow != null;
            }
        }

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
        /// Sets the link without raising a change notification; used by the copy constructor and by
        /// SetLink.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            // #2841 - remove reference before overwriting new
			if ( HasLink() && 
			     GetLink().IsOdxlink() &&
			     GetLink().GetAsOdxlink().HasReferencable() )
			{
				// The old link is taken out of its target's reference list before it is
				// overwritten, so the target does not keep pointing back to a detached link.
				var lIReferenceable = GetLink().GetAsOdxlink().GetReferencable();
				lIReferenceable.References().Remove(GetLink().GetAsOdxlink());
			}
			mpLink = iLink;
        }
		
        public bool HasLink()
		{
			return mpLink != null; 
		}
        #endregion

        #region VOdxElement overrides

        /// <summary>
        /// Accepts visitor object of type VOdxElementVisitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitTableRowLink(this);
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef
        /// </summary>
        public bool IsTableRowRef()
        {
            // This type is always a table row reference, whatever kind of link it uses.
            return true;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef
        /// </summary>
        public VTableRowLink GetAsTableRowRef()
        {
            return this;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef.
        /// </summary>
        public bool IsTableRow()
        {
            return false;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef.
        /// </summary>
        public VTableRow GetAsTableRow()
        {
            return null;
        }

        /// <summary>
        /// Method to differentiate between VTableRef and VTableRowRef.
        /// </summary>
        public bool IsTableRef()
        {
            return false;
        }

        /// <summary>
        /// Method to differentiate between VTableRef and VTableRowRef.
        /// </summary>
        public VTableLink GetAsTableRef()
        {
            return null;
        }

        /// <summary>
        /// Passes values to all child elements.
        /// </summary>
        /// <param name="iTagEnum">defines the type of iElementName</param>
        /// <param name="iElementName">an object that will be casted to its new type within ot the functions</param>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            // this element does not handle any child element
            return false;
        }

        #endregion
    }
    #endregion
}
