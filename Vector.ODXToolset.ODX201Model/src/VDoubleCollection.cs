/*
 * Stores an ordered list of plain double values as a model element, exposed as an IList. Parsing
 * fills it one value at a time through HandleDouble. Add, Remove, Clear, Insert and RemoveAt each
 * raise OnChanged. Unlike the element collections, there is no parenting or ID registration,
 * because the items are values, not elements.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDoubleCollection : VOdxElement, IList<double>
    {
        public VDoubleCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<double>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_Doubles);
        }

        /// <summary>
        /// Doubles are value types, so copying each one gives an independent list.
        /// </summary>
        public VDoubleCollection(VDoubleCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<double>();
            SetRootElement(iParent.GetRootElement());
            foreach (var elem in iRhs.mCollection)
            {
                double val = elem;
                mCollection.Add(val);
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VDoubleCollection Clone(VOdxElement iParent)
        {
            return new VDoubleCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(double iElementToAdd)
        {
            mCollection.Add(iElementToAdd);
            OnChanged();
        }

        /// <summary>
        /// Removes the first equal value. OnChanged fires even when nothing matched.
        /// </summary>
        public bool Remove(double iElementToRemove)
        {
            bool result = mCollection.Remove(iElementToRemove);
            OnChanged();
            return result;
        }

        public void Clear()
        {
            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<double> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public double this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        /// <summary>
        /// List.Find returns 0.0 when nothing matches, which cannot be told apart from a matching
        /// zero; FindIndex gives -1 instead.
        /// </summary>
        public double Find(Predicate<double> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<double> FindAll(Predicate<double> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        /// <summary>
        /// Equality uses double.Equals, under which NaN matches NaN, so Contains and IndexOf can
        /// find a stored NaN.
        /// </summary>
        public bool Contains(double item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<double> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<double> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<double> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<double> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(double item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(double item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(double item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, double item)
        {
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            mCollection.RemoveAt(index);
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDoubleCollection(this);
        }

        /// <summary>
        /// Parser callback: each OT_V value is appended in the order read, and other tags return
        /// false.
        /// </summary>
        public override bool HandleDouble(VOdxTagEnum iEnum, double iElement)
        {
            switch (iEnum)
            {
                case VOdxTagEnum.OT_V:
                    Add(iElement);
                    return true;

                default:
                    return false;
            }
        }

        private List<double> mCollection;

        #region ICollection<double> Members

        public void CopyTo(double[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit interface property forwards to the Count() method, because this class
        /// exposes Count as a method.
        /// </summary>
        int ICollection<double>.Count
        {
            get { return this.Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
