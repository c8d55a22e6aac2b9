/*
 * Models an ECU-PROXY element as an info component that adds no data of its own. Instances are
 * either built from an element, taking its tag and root, or copied through the base copy
 * constructor; Clone and CloneInfoComponent both use that copy path. Visitors get the proxy
 * through their VisitEcuProxy overloads, and tag handling defers entirely to the base class.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary> BO-class for ECU-PROXY element
    /// </summary>
    [Serializable]
    public class VEcuProxy : VInfoComponent
    {
        #region Constructors/Destructor


        /// <summary>
        /// Records the given tag and shares the root element of iOdxElement.
        /// </summary>
        public VEcuProxy(
            VOdxElement iOdxElement,
            VOdxTagEnum iOdxTagEnum
            )
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copying is left to the base constructor, because this class adds no fields.
        /// </summary>
        public VEcuProxy(
            VEcuProxy iRhs,
            VOdxElement iParent
            )
            : base(iRhs, iParent)
        {
        }
        #endregion

        #region VInfoComponent
        /// <summary>
        /// Creates a deep copy of the component
        /// </summary>
        /// <param name="iParent">new parent element</param>
        /// <returns>cloned instance of component</returns>
        public VEcuProxy Clone(
            VOdxElement iParent
            )

        {
            return new VEcuProxy(this, iParent);
        }

        /// <summary>
        /// Returns the VEcuProxy copy typed as VInfoComponent for callers holding base references.
        /// </summary>
        public override VInfoComponent CloneInfoComponent(
            VOdxElement iParent
            )
        {
            return Clone(iParent);
        }

        public override void Accept(
            VInfoComponentVisitor visitor
            )
        {
            // Double dispatch: the visitor receives the concrete type.
            visitor.VisitEcuProxy(this);
        }
        public override void Accept(
            VOdxElementVisitor visitor
            )
        {
            visitor.VisitEcuProxy(this);
        }
        public override bool HandleTag(
            VOdxTagEnum iTagEnum,
            VOdxElement iElement
            )
        {
            bool _retVal = true;
            bool _hasHandled = false;

            // The base class gets the first chance at the tag; if it accepts it, true is returned.
            _hasHandled = base.HandleTag(iTagEnum, iElement);
            if (_hasHandled == true)
            {
                return _retVal;
            }

            switch (iTagEnum)
            {
                // No tag is specific to this element, so any tag the base class rejects yields
                // false.
                default:
                    {
                        return false;
                    }
            }
        }
        #endregion
    }
}
