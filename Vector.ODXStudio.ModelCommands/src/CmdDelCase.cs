/*
 * Deletes one or more mux cases from a case collection as an undoable command and puts them back
 * at their former positions on undo. Execute first maps every case to its current index in a
 * SortedList keyed by that index, then removes the cases by reference. Undo walks the same sorted
 * entries in ascending index order and reinserts each one. The sorted list is the only state
 * passed from Execute to Undo, so Undo needs a prior successful Execute. Both constructors set
 * Comment from the number of cases.
 */
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelCase : Command
  {
    #region constructor
    public CmdDelCase(VCaseCollection iCaseCollection, VCase iCase, ModelCategory iImpacts)
			: base(iCaseCollection, iImpacts)
    {
      mCaseCollection = iCaseCollection;
      // Wrapping the single case in a new list lets Execute, Undo and InitializeComment handle one
      // case and many cases the same way.
      mCaseList = new List<VQualified>();
      mCaseList.Add(iCase);
      InitializeComment();
    }

    public CmdDelCase(VCaseCollection iCaseCollection, List<VQualified> iCaseList, ModelCategory iImpacts)
			: base(iCaseCollection, iImpacts)
    {
      mCaseCollection = iCaseCollection;
      // The caller's list reference is stored, not copied, so changes made to that list after
      // construction change what Execute and Undo act on.
      mCaseList = iCaseList;
      InitializeComment();
    }
    #endregion

    #region members

    private readonly List<VQualified> mCaseList;

    private readonly VCaseCollection mCaseCollection;
    /// <summary>
    /// Maps each case's index in the collection before deletion to the case itself; built in
    /// Execute and read back in Undo.
    /// </summary>
    private SortedList mIndexSortedList;
    #endregion

    #region methods
    /// <summary>
    /// Returns false on a null collection or a null or empty list, and also when any entry is not a
    /// VCase or is not found by IndexOf, because the recorded count then differs from the list
    /// count. A case listed twice gives the same index twice, and SortedList.Add throws
    /// ArgumentException on a duplicate key.
    /// </summary>
    private bool CreateIndexSortedList()
    {
      if (mCaseCollection == null)
      {
        return false;
      }
      if (mCaseList == null)
      {
        return false;
      }
      if (mCaseList.Count == 0)
      {
        return false;
      }
      // A fresh list is made on each call, so the indices reflect the collection as it is at that
      // call.
      mIndexSortedList = new SortedList();
      for (int i = 0; i < mCaseList.Count; i++)
      {
        var structCase = mCaseList[i] as VCase;
        if (structCase != null)
        {
          int indexNumber = mCaseCollection.IndexOf(structCase);
          if (indexNumber > -1)
          {
            mIndexSortedList.Add(indexNumber, structCase);
          }
        }
      }
      if (mIndexSortedList.Count != mCaseList.Count)
      {
        return false;
      }
      return true;
    }
    #endregion

    #region Command overrides
    /// <summary>
    /// Execute the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Execute()
    {
      if (mCaseCollection == null)
      {
        return false;
      }
      if (mCaseList == null)
      {
        return false;
      }
      // Indices must be captured before any Remove, because each removal shifts the indices of the
      // cases after it.
      if (!CreateIndexSortedList())
      {
        return false;
      }
      // Removal is by reference, so the loop order does not change which cases go; the index keys
      // matter only for Undo.
      for (int i = 0; i < mIndexSortedList.Count; i++)
      {
        var structCase = mIndexSortedList.GetByIndex(i) as VCase;
        if (structCase != null)
        {
          mCaseCollection.Remove(structCase);
        }
      }
      return true;
    }

    /// <summary>
    /// Undo the command
    /// </summary>
    /// <returns>If successful it returns true, otherwise false</returns>
    public override bool Undo()
    {
      if (mCaseCollection == null)
      {
        return false;
      }
      if (mCaseList == null)
      {
        return false;
      }
      // Ascending order is what restores positions: with A,B,C,D,E and B at 1 and D at 3 deleted,
      // the collection is A,C,E; inserting B at 1 gives A,B,C,E, then D at 3 gives A,B,C,D,E.
      for (int i = 0; i < mIndexSortedList.Count; i++)
      {
        var structCase = mIndexSortedList.GetByIndex(i) as VCase;
        if (structCase != null)
        {
          int indexNumber;
          // SortedList hands keys back as object, so the boxed int is recovered through its string
          // form.
          if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out indexNumber))
          {
            return false;
          }
          if (indexNumber < 0)
          {
            return false;
          }
          // An index past the current end, which can occur if the collection shrank in the
          // meantime, falls back to appending; an index equal to Count still goes through Insert.
          if (indexNumber > mCaseCollection.Count())
          {
            mCaseCollection.Add(structCase);
          }
          else
          {
            mCaseCollection.Insert(indexNumber, structCase);
          }

        }
      }
      return true;
    }

    /// <summary>
    /// Initialize the command name. 
    /// Pattern: "Action"
    /// </summary>
    public override void InitializeCommandName()
    {
      CommandName = "Delete";
    }

    /// <summary>
    /// Initialize the command comment. 
    /// Pattern: "Object"
    /// </summary>
    public override void InitializeComment()
    {
      // Comment stays unset for a null or empty list; three cases give "3 Mux Cases".
      if ((mCaseList != null) && (mCaseList.Count > 0))
      {
        if (mCaseList.Count == 1)
        {
          Comment = mCaseList.Count + " Mux Case";
        }
        else
        {
          Comment = mCaseList.Count + " Mux Cases";
        }
      }
    }

    #endregion

  }
}
