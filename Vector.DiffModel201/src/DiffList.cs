/*
 * Provides a serializable List that is itself a diff element. It carries its own DiffResult and
 * forwards clean-up and visitor calls to each item that implements IDiffElement, so nested lists
 * recurse.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
  [Serializable]
  public class DiffList<T> : List<T>, IDiffElement
  {
    /// <summary>
    /// Holds whatever callers set; the list never derives it from its items.
    /// </summary>
    private DiffResult mResult;

    public DiffList(
        int capacity)
        : base(capacity)
    {
    }

    public DiffList()
    {
    }

    public DiffResult Result
    {
      get { return this.mResult; }
      set { this.mResult = value; }
    }

    public void CleanUp()
    {
      foreach (T item in this)
      {
        // Null items and items that are not diff elements are skipped silently, here and in both
        // Accept loops.
        var element = item as IDiffElement;

        if (element != null)
        {
          element.CleanUp();
        }
      }
    }

    public void Accept(OdxDiffModelVisitor visitor)
    {
      foreach (T item in this)
      {
        var element = item as IDiffElement;

        if (element != null)
        {
          element.Accept(visitor);
        }
      }
    }

    public virtual void Accept(VOdxElementVisitor visitor)
    {
      foreach (T item in this)
      {
        var element = item as IDiffElement;

        if (element != null)
        {
          element.Accept(visitor);
        }
      }
    }
  }
}
