/*
 * Holds the administrative data of an ODX element: a company document info collection, a document
 * revision collection and an optional language string with a separate presence flag. The parser
 * feeds child text through HandleString, which accepts only the language tag. HandleTag accepts no
 * child elements, so the two collections are filled elsewhere. The copy constructor deep-copies
 * both collections under the new element, and each setter raises OnChanged.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VAdminData : VOdxElement
    {
        #region Constructor/Destructor

       /// <summary>
       /// The root is taken from the given parent, so that parent must already know its root. The
       /// language starts out absent.
       /// </summary>
       public VAdminData(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mCompanyDocInfoCollection = new VCompanyDocInfoCollection(this);
            mDocRevisionCollection = new VDocRevisionCollection(this);
            mHasLanguage = false;
        }

        public VAdminData(VAdminData iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mLanguage = iRhs.GetLanguage();
            mHasLanguage = iRhs.HasLanguage();

            /* deep copy */
            mCompanyDocInfoCollection = new VCompanyDocInfoCollection(iRhs.CompanyDocInfoCollection(), this);
            mDocRevisionCollection = new VDocRevisionCollection(iRhs.DocRevisionCollection(), this);
        }

		public VAdminData Clone(VOdxElement iParent)
		{
			return new VAdminData( this, iParent );
		}

        #endregion

        #region Collections

       /// <summary>
       /// Mandatory attribute companydocinfo
       /// NU: at least one entry (NACK in DIP)
       /// </summary>
        public VCompanyDocInfoCollection CompanyDocInfoCollection()
        {
            return mCompanyDocInfoCollection;
        }
        public bool HasCompanyDocInfoCollection()
        {
            return (mCompanyDocInfoCollection.Count() > 0);
        }
        protected VCompanyDocInfoCollection mCompanyDocInfoCollection;

        /// <summary>
        /// NU: at least one entry (NACK in DIP)
        /// </summary>
        public VDocRevisionCollection DocRevisionCollection()
        {
            return mDocRevisionCollection;
        }
        public bool HasDocRevisionCollection()
        {
            return (mDocRevisionCollection.Count() > 0);
        }
        protected VDocRevisionCollection mDocRevisionCollection;

        #endregion

        #region Properties

        /// <summary>
        /// nominal value: ISO-LANG (Optional attribute), since ODX-2.1
        /// </summary>
        public string GetLanguage()
        {
            return mLanguage;
        }
        public void SetLanguage(string iLanguage)
        {
            // A null value clears the presence flag, so SetLanguage(null) leaves HasLanguage
            // false, just as ResetLanguage does.
            mHasLanguage = (null != iLanguage);
            mLanguage = iLanguage;
            OnChanged();
        }
        public bool HasLanguage()
        {
            return mHasLanguage;
        }
        public void ResetLanguage()
        {
            // Only the flag is cleared: mLanguage keeps its old text and GetLanguage still returns
            // it, so callers check HasLanguage first.
            mHasLanguage = false;
            OnChanged();
        }
        protected string mLanguage;
        protected bool mHasLanguage;

        #endregion



        public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitAdminData( this );
		}

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			return false;
		}

		public override bool HandleString( VOdxTagEnum iTagEnum, string iValue )
		{
			switch(iTagEnum)
			{
				case VOdxTagEnum.OT_Language:
					{
						SetLanguage(iValue);
					}
					break;

				// Returning false for any other tag tells the caller that the string was not
				// consumed here.
				default:
					return false;
			}

			return true;
		}

    }
}
