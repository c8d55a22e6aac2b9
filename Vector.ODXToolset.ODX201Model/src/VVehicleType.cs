/*
 * Models a vehicle-type info component of the ODX model. It is constructed from an element and a
 * caller-chosen tag, and duplicated under a new parent by Clone. Both visitor kinds reach it
 * through VisitVehicleType, and it leaves all tag handling to the base class.
 */
using System;

using Vector.ODXToolset.ODX201EventPublisher;


namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VVehicleType : VInfoComponent
    {
        public VVehicleType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // Sets the tag the caller chose, then adopts the document root of the element passed
            // in.
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Used only by Clone here; it adds no state of its own, so the base copy constructor does
        /// all the work.
        /// </summary>
        public VVehicleType(VVehicleType iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
        }

        public VVehicleType Clone(VOdxElement iParent)
        {
            return new VVehicleType(this, iParent);
        }

        /// <summary>
        /// Override required by VInfoComponent; it forwards to the typed Clone, so both paths build
        /// the same kind of copy.
        /// </summary>
        public override VInfoComponent CloneInfoComponent(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }

        public override void Accept(VInfoComponentVisitor visitor)
        {
            visitor.VisitVehicleType(this);
        }

        /// <summary>
        /// Mirrors the VInfoComponentVisitor overload, so a visit through the element hierarchy
        /// ends at the same VisitVehicleType method.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleType(this);
        }
        #region implementation

        /// <summary>
        /// Any tag that the base does not accept comes back as false; this class recognises no tags
        /// of its own.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // delegate to the instance of the parent object
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            /* not handled here */
            return false;
        }

        #endregion implementation
    } // class VVehicleType
} // namespace Vector.ODXToolset.ODX201Model
