/*
 * Links an element to a VSession through an ILink, which is either an ODX link or a short-name
 * reference. The resolved session is held in a ThreadLocal, so each thread sees only what it last
 * resolved or set. That slot is excluded from serialization and recreated after deserialization.
 * HasSession resolves short-name links per context through a model cache from the root's cache
 * factory, and the cache's callback asks the root's SNREF resolver. SetSession assigns directly
 * and, for ODX links, records the target on the link itself. Replacing the link first removes an
 * old ODX link from its target's References.
 */
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public class VSessionLink : VOdxElement
   {
      /// <summary>
      /// ThreadLocal is marked NonSerialized, which is why InitSessionAfterDeserialization rebuilds
      /// it.
      /// </summary>
      [NonSerialized]
      protected ThreadLocal<VSession> mpSession;

      /// <summary>
      /// Null until HasSession first runs on a short-name link; it maps a VEcuMem context to the
      /// resolved session.
      /// </summary>
      protected IModelCache<VSession, VEcuMem> mpSessionCache;
      protected ILink mpLink;

      
      /// <summary>
      /// Starts with no link, no cache and an empty per-thread slot.
      /// </summary>
      public VSessionLink( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
      {
        mpSession = new ThreadLocal<VSession>();
        SetOdxTag( iOdxTagEnum );
        SetRootElement( iOdxElement.GetRootElement() );
      }


        public VSessionLink(VSessionLink iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
      {
          // A copy gets its own per-thread slot rather than sharing the source's. The cache is
          // not copied, so the clone resolves again on first use.
          this.mpSession = new ThreadLocal<VSession>();
          if (iRhs.HasLink())
          {
              // The link is cloned with this element as its owner and installed without raising
              // OnChanged.
              ILink lLink = iRhs.GetLink().CloneLink( this );
              this.InnerSetLink( lLink );
          }
      }



      public VSessionLink Clone( VOdxElement iParent )
      {
          return new VSessionLink(this, iParent);
      }

      [OnDeserialized]
      private void InitSessionAfterDeserialization( StreamingContext iContext )
      {
          mpSession = new ThreadLocal<VSession>();
      }

      /// <summary>
      /// Returns only the calling thread's value. It is null on a thread that has not yet called
      /// HasSession or SetSession.
      /// </summary>
      public VSession GetSession()
      {
          return mpSession.Value;
      }
      /// <summary>
      /// Returns whether an ODX link accepted iSession as its target; it returns false when there
      /// is no link or the link is a short-name reference. OnChanged fires in every case.
      /// </summary>
      public bool SetSession( VSession iSession, VOdxlink.VLinkType linkType )
      {
        bool returnValue = InnerSetSession( iSession, linkType );
        OnChanged();
        return returnValue;
      }

      /// <summary>
      /// Stores the session for this thread without OnChanged. The cache callback below calls this
      /// directly.
      /// </summary>
      private bool InnerSetSession( VSession iSession, VOdxlink.VLinkType linkType )
      {
        mpSession.Value = iSession;
        if( HasLink() && GetLink().IsOdxlink() )
        {
          VOdxlink lOdxlink = GetLink() as VOdxlink;
          if( lOdxlink != null )
          {
            return lOdxlink.SetReferencable( iSession, linkType );
          }
        }

        return false;
      }

      
      /// <summary>
      /// Double-checked lookup: a cache hit outside the lock returns at once. Otherwise, under the
      /// lock, the cache is checked again and, for a short-name link, a new cache is built for
      /// iContext. On that path it replaces any previous cache. Either way, the outcome is stored
      /// in this thread's slot.
      /// </summary>
      public bool HasSession( VEcuMem iContext )
      {
          VSession returnValue = null;
          if( mpSessionCache != null && mpSessionCache.TryGetResult( iContext, out returnValue ) )
          {
            mpSession.Value = returnValue;
            return ( returnValue != null );
          }

          lock( this )
          {
            // Another thread may have filled the cache while this one waited for the lock.
            if( mpSessionCache != null && mpSessionCache.TryGetResult( iContext , out returnValue) )
            {
              mpSession.Value = returnValue;
              return ( returnValue != null );
            }
            
            // Only short-name links are resolved here. With an ODX link or no link, returnValue
            // stays null and the method returns false.
            if( HasLink() && GetLink().IsSnref() )
            {
              // The callback receives the context as x and locks this again. C# locks are
              // reentrant, so calling it while the outer lock is held does not block. If the root
              // has no resolver, the callback yields null.
              this.mpSessionCache = GetRootElement().GetModelCacheFactory().CreateSnRefModelCache( this, iContext, x =>
                {
                    lock( this )
                    {
                       VAbstractSnrefResolver lResolver = this.GetRootElement().GetSnrefResolver();
                       if( lResolver != null )
                       {
                         VSnref lDiagComm = GetLink() as VSnref;
                         VSession lFoundSession = lResolver.ResolveSessionSnref( lDiagComm.GetShortName(), x );
                          this.InnerSetSession( lFoundSession, VOdxlink.VLinkType.endLinkType );
                          return lFoundSession;
                       }
                       return null;
                    }
                } );
              // The boolean result is not used; returnValue carries the resolved session or null.
              this.mpSessionCache.TryGetResult(iContext, out returnValue)  ;
            }

            mpSession.Value = returnValue;
            return ( returnValue != null );
          }
      }

      public ILink GetLink()
      {
         return mpLink;
      }

      public void SetLink( ILink iLink )
      {
        this.InnerSetLink( iLink );
        OnChanged();
      }

      /// <summary>
      /// The old ODX link is removed from its target's References before being replaced; short-name
      /// links need no such step. No OnChanged is raised here, which lets the copy constructor use
      /// this.
      /// </summary>
      private void InnerSetLink( ILink iLink )
      {
         if( HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable() )
         {
            IReferencable lReferencable = GetLink().GetAsOdxlink().GetReferencable();
            lReferencable.References().Remove( GetLink().GetAsOdxlink() );
         }
         mpLink = iLink;
      }

      public bool HasLink( )
      {
         return ( mpLink != null );
      }


      public override void Accept( VOdxElementVisitor visitor )
      {
         visitor.VisitSessionLink( this );
      }


      /// <summary>
      /// A link has no child elements, so every tag is rejected.
      /// </summary>
      public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElementName )
      {
         return false;
      }

   }
}
