/*
 * Holds a filter whose only own value is an unsigned size, read from the OT_FilterSize tag while
 * parsing and kept through copies. The base VFilter sees every tag first, and this class handles
 * only what the base rejects.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// 7.4.5.7
    /// </summary>
    [Serializable]
    public class VSizedefFilter : VFilter
    {
        #region Constructors

        /// <summary>
        /// Parsing constructor: the element takes the tag it was read under and shares the root
        /// element of iOdxElement.
        /// </summary>
        public VSizedefFilter(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);

            SetRootElement(iOdxElement.GetRootElement());
        }

        public VSizedefFilter(VSizedefFilter iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The base copy constructor copies the inherited state; only the size is copied here.
            mFilterSize = iRhs.GetFilterSize();
        }

        #endregion



        ///<summary>
        ///Performs a deep clone on this object
        ///</summary>
        ///<param name="iParent">
        ///The parent of the cloned object
        ///</param>
        ///<returns>
        ///Deep copy
        ///</returns>
        public VSizedefFilter Clone(VOdxElement iParent)
        {
            return new VSizedefFilter(this, iParent);
        }

        /// <summary>
        /// Lets code that holds only a VFilter get a copy of this subtype.
        /// </summary>
        public override VFilter CloneFilter(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #region ODX-Elements

        protected uint mFilterSize;




        #endregion

        #region Getter and Setter

        public uint GetFilterSize()
        {
            return mFilterSize;
        }
        public void SetFilterSize(uint iFilterSize)
        {
            mFilterSize = iFilterSize;
            // OnChanged runs on every call, even when the value is unchanged.
            OnChanged();
        }

        #endregion


        #region Accept and HandleTag

        public override void Accept(VFilterVisitor visitor)
        {
            visitor.VisitSizedefFilter(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitSizedefFilter(this);
        }
        public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // No child elements are added by this class, so the base result decides.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            return false;
        }

        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            if (base.HandleUInt(iTagEnum, iValue))
            {
                return true;
            }

            // Only OT_FilterSize is taken here; a false return tells the caller the value was not
            // used.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_FilterSize:
                    SetFilterSize(iValue);
                    break;

                default:
                    return false;

            }

            return true;
        }


        #endregion




    };
}
