/*
 * Model node for an XDOC element, a qualified element that carries a date and five strings:
 * number, position, publisher, state and url. Each has a plain getter and setter, and visitors are
 * sent to VisitXdoc.
 */
using System;

namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element XDOC.
    /// </summary>
    public class VXdoc : VQualified
    {
        /// <summary>
        /// DateTime is a value type, so an XDOC whose date was never set reports default(DateTime)
        /// instead of null, and no reset exists.
        /// </summary>
        protected DateTime mDate;
        protected string mNumber;
        protected string mPosition;
        protected string mPublisher;
        protected string mState;
        protected string mUrl;

        public VXdoc(VOdxElement iParent)
            : base(iParent)
        {
        }

        public DateTime GetDate() { return mDate; }
        public void SetDate(DateTime iDate) { mDate = iDate; }

        public string GetNumber() { return mNumber; }
        public void SetNumber(string iNumber) { mNumber = iNumber; }

        public string GetPosition() { return mPosition; }
        public void SetPosition(string iPosition) { mPosition = iPosition; }

        public string GetPublisher() { return mPublisher; }
        public void SetPublisher(string iPublisher) { mPublisher = iPublisher; }

        public string GetState() { return mState; }
        public void SetState(string iState) { mState = iState; }

        public string GetUrl() { return mUrl; }
        public void SetUrl(string iUrl) { mUrl = iUrl; }

        /// <summary>
        /// Dispatches to the visitor's XDOC method; any traversal of children is left to the
        /// visitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitXdoc(this); }
    }
}
