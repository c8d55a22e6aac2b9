/*
 * Holds a document reference as a qualified ODX element with six optional properties, number,
 * state, date, publisher, URL and position, each paired with a presence flag. String setters mark
 * a value present only when it is non-null, the date setter marks it present unconditionally, and
 * all setters raise OnChanged; Reset methods clear only the flag. During parsing, string and date
 * content arrives through HandleString and HandleDateTime, which first offer the tag to the base
 * class and then map the remaining tags to the setters. The copy constructor carries over each
 * value together with its flag.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VXdoc : VQualified
    {
        /// <summary>
        /// Each flag starts false in the first constructor and decides whether the matching value
        /// counts as present; the values stay at their defaults, null for strings and
        /// DateTime.MinValue for mDate.
        /// </summary>
        protected bool mHasPosition;
        protected bool mHasPublisher;
        protected bool mHasUrl;
        protected bool mHasState;
        protected bool mHasDate;
        protected bool mHasNumber;
        protected DateTime mDate;
        protected string mPosition;
        protected string mNumber;
        protected string mState;
        protected string mPublisher;
        protected string mUrl;
        public VXdoc(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mHasPosition = false;
            mHasPublisher = false;
            mHasUrl = false;
            mHasState = false;
            mHasDate = false;
            mHasNumber = false;
        }
        /// <summary>
        /// Values and flags are copied through the getters, so a reset value on the source is
        /// copied along with its cleared flag.
        /// </summary>
        public VXdoc(VXdoc iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mNumber = iRhs.GetNumber();
            mHasNumber = iRhs.HasNumber();
            //.
            mState = iRhs.GetState();
            mHasState = iRhs.HasState();
            //.
            mDate = iRhs.GetDate();
            mHasDate = iRhs.HasDate();
            //.
            mPublisher = iRhs.GetPublisher();
            mHasPublisher = iRhs.HasPublisher();
            //.
            mUrl = iRhs.GetUrl();
            mHasUrl = iRhs.HasUrl();
            //.
            mPosition = iRhs.GetPosition();
            mHasPosition = iRhs.HasPosition();
        }
        //-------------------------
        // Clone; copy constructor
        // must be implemented here because of derived classes
        //--------------------------
        public VXdoc Clone(VOdxElement iParent)
        {
            return new VXdoc(this, iParent);
        }
        //---------------
        // Public Methods
        //---------------
        //------
        // Date
        //------
        public DateTime GetDate()
        {
            return mDate;
        }
        public void SetDate(DateTime iDate)
        {
            // DateTime cannot be null, so any call, including one with DateTime.MinValue, marks
            // the date present.
            mHasDate = true;
            mDate = iDate;
            OnChanged();
        }
        public bool HasDate()
        {
            return mHasDate;
        }
        public void ResetDate()
        {
            // Clears the flag but not mDate, so GetDate still returns the old value; check HasDate
            // first.
            mHasDate = false;
            OnChanged();
        }
        //----------
        // Position
        //----------
        public string GetPosition()
        {
            return mPosition;
        }
        public void SetPosition(string iPosition)
        {
            // Null clears the flag and stores null while an empty string counts as present, as in
            // the other string setters below.
            mHasPosition = !(iPosition == null);
            mPosition = iPosition;
            OnChanged();
        }
        public bool HasPosition()
        {
            return mHasPosition;
        }
        public void ResetPosition()
        {
            mHasPosition = false;
            OnChanged();
        }
        //-------
        // Number
        //-------
        public string GetNumber()
        {
            return mNumber;
        }
        public void SetNumber(string iNumber)
        {
            mHasNumber = !(iNumber == null);
            mNumber = iNumber;
            OnChanged();
        }
        public bool HasNumber()
        {
            return mHasNumber;
        }
        public void ResetNumber()
        {
            mHasNumber = false;
            OnChanged();
        }
        //-------
        // State
        //-------
        public string GetState()
        {
            return mState;
        }
        public void SetState(string iState)
        {
            mHasState = !(iState == null);
            mState = iState;
            OnChanged();
        }
        public bool HasState()
        {
            return mHasState;
        }
        public void ResetState()
        {
            mHasState = false;
            OnChanged();
        }
        //-----------
        // Publisher
        //-----------
        public string GetPublisher()
        {
            return mPublisher;
        }
        public void SetPublisher(string iPublisher)
        {
            mHasPublisher = !(iPublisher == null);
            mPublisher = iPublisher;
            OnChanged();
        }
        public bool HasPublisher()
        {
            return mHasPublisher;
        }
        public void ResetPublisher()
        {
            mHasPublisher = false;
            OnChanged();
        }
        //--------
        // Url
        //--------
        public string GetUrl()
        {
            return mUrl;
        }
        public void SetUrl(string iUrl)
        {
            mHasUrl = !(iUrl == null);
            mUrl = iUrl;
            OnChanged();
        }
        public bool HasUrl()
        {
            return mHasUrl;
        }
        public void ResetUrl()
        {
            mHasUrl = false;
            OnChanged();
        }
        //---------------
        // Public Visitor
        //----------------
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitXdoc(this);
        }

        // i/i VOdxElementHandler
        // ""acts"" abstract means impl. must/should be overridden in sub classes""
        public override bool  HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Adds no child handling of its own; the result is whatever the base class returns.
            if(base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            // The base class sees the tag first, so any tag it handles never reaches this switch;
            // unmatched tags return false.
            if(base.HandleString(iTagEnum, iValue))
            {
                return true;
            }
            VOdxTagEnum lTagEnum = iTagEnum;
            switch(lTagEnum)
            {
                case VOdxTagEnum.OT_Number:
                    SetNumber(iValue);
                    break;
                case VOdxTagEnum.OT_State:
                    SetState(iValue);
                    break;
                case VOdxTagEnum.OT_Publisher:
                    SetPublisher(iValue);
                    break;
                case VOdxTagEnum.OT_Url:
                    SetUrl(iValue);
                    break;
                case VOdxTagEnum.OT_Position:
                    SetPosition(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }

        public override bool HandleDateTime(VOdxTagEnum iTagEnum, DateTime iValue)
        {
            // Date content arrives only through this method, since HandleString has no OT_Date
            // case.
            if(base.HandleDateTime(iTagEnum, iValue))
            {
                return true;
            }
            VOdxTagEnum lTagEnum = iTagEnum;
            switch(lTagEnum)
            {
                case VOdxTagEnum.OT_Date:
                    SetDate(iValue);
                    break;
                 default:
                   return false;
            }
            return true;
        }
    }
}
