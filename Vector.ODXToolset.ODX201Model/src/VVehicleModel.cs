/*
 * Models a vehicle-model info component of the ODX model. It is built from an element plus a tag,
 * copied under a new parent through Clone, and routed to both visitor kinds by double dispatch.
 * Tag handling adds nothing beyond the base class.
 */
using System;

using Vector.ODXToolset.ODX201EventPublisher;


namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VVehicleModel : VInfoComponent
    {
        public VVehicleModel(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The tag value comes from the caller, and the root is taken from the given element,
            // so the new component shares that element's document root.
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copy constructor behind Clone; the body is empty, so all copying is left to the base,
        /// with iParent passed through.
        /// </summary>
        public VVehicleModel(VVehicleModel iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
        }

        public VVehicleModel Clone(VOdxElement iParent)
        {
            return new VVehicleModel(this, iParent);
        }

        /// <summary>
        /// Exposes the typed clone through the base type, so code holding a VInfoComponent can copy
        /// it without knowing the concrete class.
        /// </summary>
        public override VInfoComponent CloneInfoComponent(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }

        /// <summary>
        /// Both Accept overloads call VisitVehicleModel, so either visitor hierarchy sees this
        /// object as a vehicle model.
        /// </summary>
        public override void Accept(VInfoComponentVisitor visitor)
        {
            visitor.VisitVehicleModel(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleModel(this);
        }

        #region implementation

        /// <summary>
        /// Returns true only when the base handled the tag; nothing is handled here, so every tag
        /// the base rejects yields false.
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
    } // class VVehicleModel
} // namespace Vector.ODXToolset.ODX201Model
