/*
 * Keeps an ordered list of strings as a model element and exposes it through IList<string>,
 * passing almost every operation to an inner List<string>. While parsing, strings read under
 * OT_AutMethod or OT_Role are appended through HandleString. Add, Remove, Clear, Insert and
 * RemoveAt report through OnChanged; lookups, enumeration and the indexer work straight on the
 * list. Copies get a new list holding the same strings.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VStringCollection : VOdxElement, System.Collections.Generic.IList<string>, System.Collections.Generic.ICollection<string>, System.Collections.Generic.IEnumerable<string>, System.Collections.IEnumerable
  {
    #region Constructors

    /// <summary>
    /// The tag is fixed to OT_Strings here instead of being passed in.
    /// </summary>
    public VStringCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new System.Collections.Generic.List<string>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_Strings);
    }

    public VStringCollection(VStringCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new System.Collections.Generic.List<string>();
      SetRootElement(iParent.GetRootElement());

      // Strings are immutable, so copying the references gives an independent list.
      foreach (string element in iRhs.mCollection)
      {
        mCollection.Add(element);
      }

      SetRootElement(iParent.GetRootElement());
    }

    #endregion

    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VStringCollection Clone(VOdxElement iParent)
    {
      return new VStringCollection(this, iParent);
    }

    #endregion



    #region Collection-Functionality

    /// <summary>
    /// A method rather than a property; the ICollection&lt;string&gt;.Count property below forwards
    /// to it.
    /// </summary>
    public int Count()
    {
      return mCollection.Count;
    }

    public void Add(string iElementToAdd)
    {
      mCollection.Add(iElementToAdd);
      OnChanged();
    }

    /// <summary>
    /// OnChanged is called even when the string was not found and the list is unchanged; the return
    /// value tells which happened.
    /// </summary>
    public Boolean Remove(string iElementToRemove)
    {
      Boolean retVal = mCollection.Remove(iElementToRemove);
      OnChanged();

      return retVal;
    }

    public void Clear()
    {
      mCollection.Clear();
      OnChanged();
    }

    public System.Collections.Generic.IEnumerator<string> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    /// <summary>
    /// An index outside 0 to Count()-1 throws from the inner list.
    /// </summary>
    public string this[int iValue]
    {
      get
      {
        return mCollection[iValue];
      }
      set
      {
        mCollection[iValue] = value;
      }
    }

    public string Find(Predicate<string> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public System.Collections.Generic.List<string> FindAll(Predicate<string> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    public bool Contains(string item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<string> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<string> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<string> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<string> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(string item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(string item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(string item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    public void Insert(int index, string item)
    {
      mCollection.Insert(index, item);
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      mCollection.RemoveAt(index);
      OnChanged();
    }

    private System.Collections.Generic.List<string> mCollection;

    #endregion



    #region Accept and HandleTag

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitStringCollection(this);
    }

    public override bool HandleString(VOdxTagEnum iEnum, string iElement)
    {
      // The base HandleString is not consulted; each matching call appends one string, duplicates
      // included.
      switch (iEnum)
      {
        case VOdxTagEnum.OT_AutMethod:
        case VOdxTagEnum.OT_Role:
          Add(iElement);
          break;

        default:
          return false;

      }

      return true;
    }

    #endregion




    #region ICollection Members

    public void CopyTo(string[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int System.Collections.Generic.ICollection<string>.Count
    {
      get { return Count(); }
    }

    /// <summary>
    /// Always false: the list can be changed through Add, Insert and the removal methods.
    /// </summary>
    public bool IsReadOnly
    {
      get { return false; }
    }


    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    #endregion
  };
}
