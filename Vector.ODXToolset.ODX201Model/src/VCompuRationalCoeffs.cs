/*
 * Holds the numerator and denominator coefficient lists of a rational function. It is the
 * CompuRationalCoeffs alternative of the CompuConst/CompuRationalCoeffs choice. Both lists are
 * created in the constructor and exposed directly, and the parser appends to them one value at a
 * time through HandleDouble. Cloning builds new lists from the source lists with this object as
 * owner.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuRationalCoeffs : VOdxElement, ICompuConstCompuRationalCoeffsChoice
	{
		#region Data
        /// <summary>
        /// The lists are never null; an empty list means the part is absent, as HasCompuDenominator
        /// shows.
        /// </summary>
        protected VDoubleCollection mCompuDenominator; // 0...1
        protected VDoubleCollection mCompuNumerator; // 0...1
        #endregion

		#region member functions
		// constructor
		public VCompuRationalCoeffs(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
            mCompuDenominator = new VDoubleCollection(this);
            mCompuNumerator = new VDoubleCollection(this);
		}

		public VCompuRationalCoeffs(VCompuRationalCoeffs iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
        {
            // The lists are rebuilt through the VDoubleCollection copy constructor with this
            // object as owner, rather than sharing the source lists.
            mCompuNumerator = new VDoubleCollection(iRhs.CompuNumerator(), this);
            mCompuDenominator = new VDoubleCollection(iRhs.CompuDenominator(), this);
		}

		public VCompuRationalCoeffs Clone(VOdxElement iParent)
		{
		    return new VCompuRationalCoeffs(this, iParent);
		}

        public ICompuConstCompuRationalCoeffsChoice CloneCompuConstCompuRationalCoeffsChoice(VOdxElement iParent)
        {
            return Clone(iParent);
        }

		// compuDenominator
		public VDoubleCollection CompuDenominator()
		{
			return mCompuDenominator;
		}		

		public Boolean HasCompuDenominator()
		{
			// Presence means at least one coefficient; a freshly constructed object reports false.
			return this.mCompuDenominator.Count() > 0;
		}
		
		// compuNumerator
		public VDoubleCollection CompuNumerator()
		{
			// Callers receive the live list, so changes made through it alter this object
			// directly.
			return mCompuNumerator;
		}
        #endregion

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuRationalCoeffs(this);
		}

		public Boolean IsCompuConst()
		{
			return false;
		}

		public VCompuConst GetAsCompuConst()
		{
			return null;
		}

		public Boolean IsCompuRationalCoeffs()
		{
			return true;
		}

		public VCompuRationalCoeffs GetAsCompuRationalCoeffs()
		{
			return this;
		}
		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				// No child elements are defined here; coefficients arrive only as doubles.
				default:
					return false;
			}
		}
		public override Boolean HandleDouble(VOdxTagEnum iTagEnum, double iValue)
		{
			switch (iTagEnum)
			{
                #region OT_CompuDenominator
                // Each parsed value is appended, so coefficients keep document order. For example,
                // denominator values 1 then 0.5 give the list [1, 0.5].
                case VOdxTagEnum.OT_CompuDenominator:
                    {
                        mCompuDenominator.Add(iValue);

                        break; 
                    }
				#endregion OT_CompuDenominator
				#region OT_CompuNumerator
				case VOdxTagEnum.OT_CompuNumerator:
				{
                    mCompuNumerator.Add(iValue);

					break;
				}
				#endregion OT_CompuNumerator

				default:
					return false;
			}

			return true;
		}
		#endregion
	}
}
