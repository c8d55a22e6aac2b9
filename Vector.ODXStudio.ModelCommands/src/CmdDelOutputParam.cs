/*
 * Deletes a set of output parameters from an output-parameter collection as an undoable command,
 * and reinserts them where they were on undo. Execute records each parameter's current position in
 * a table sorted by position, and it fails without any removal if a parameter is not in the
 * collection or is not an output parameter. It then removes them. Undo replays that table from the
 * lowest position up and inserts each parameter back, so it relies on state that only Execute
 * creates. The comment listing the parameter names is set once, at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    //-----------------------------------------------------------------
    //  CmdDelOutputParam
    //-----------------------------------------------------------------
    public class CmdDelOutputParam : Command
    {
      #region members
      /// <summary>
      /// Output parameters to delete, stored as VQualified; a non-VOutputParam entry causes Execute
      /// to fail before any removal.
      /// </summary>
      private readonly List<VQualified> mOutputParamList;
      private readonly VOutputParamCollection mOutputParamCollection;
      /// <summary>
      /// Sorted table from pre-deletion position to parameter; Execute writes it and Undo reads it.
      /// </summary>
      private SortedList mIndexSortedList;
      #endregion
      public CmdDelOutputParam(
        VOutputParamCollection iOutputParamCollection,
        VOutputParam iOutputParam,  
        ModelCategory iImpacts
        )
        : base(iOutputParamCollection, iImpacts)
      {
        this.mOutputParamCollection = iOutputParamCollection;
        // A one-item list lets the single-parameter case share every code path with the
        // multi-parameter case.
        this.mOutputParamList = new List<VQualified> (); 
        this.mOutputParamList.Add (iOutputParam);
        // The list must already be assigned here, because the comment is derived from it.
        this.InitializeComment();
      }
      public CmdDelOutputParam(
        VOutputParamCollection iOutputParamCollection,
        List<VQualified> iOutputParamList,
        ModelCategory iImpacts
        )
        : base(iOutputParamCollection, iImpacts)
      {
        this.mOutputParamCollection = iOutputParamCollection;
        // The caller's list is kept by reference, so later changes to it before Execute affect
        // which items are removed.
        this.mOutputParamList = iOutputParamList;
        this.InitializeComment();
      }

      private bool CreateIndexSortedList ()
      {
        if (this.mOutputParamCollection == null) { return false; }
        if (this.mOutputParamList == null) { return false; }
        // An empty list is treated as failure; Execute then returns false.
        if (this.mOutputParamList.Count == 0) { return false; }

        // The table is recreated on each call and reflects positions as they are at that time.
        this.mIndexSortedList = new SortedList ();
        for (int i = 0; i < this.mOutputParamList.Count; i++)
        {
          if (this.mOutputParamList[i] is VOutputParam)
          {
            VOutputParam par = (VOutputParam)this.mOutputParamList[i];
            int index = this.mOutputParamCollection.IndexOf (par);
            if (index > -1)
            {
              // Keys are positions, so SortedList yields the parameters lowest position first; if
              // the same parameter appears twice, the duplicate key makes Add throw
              // ArgumentException.
              this.mIndexSortedList.Add (index, par);
            }
          }
        }

        // A mismatch shows that some entry was not an output parameter or was not found; for
        // example, two listed and one mapped returns false with nothing deleted.
        if (this.mIndexSortedList.Count != this.mOutputParamList.Count)
        {
          return false;
        }

        return true;
      }

      #region implementation of abstract methods of class Command
      public override bool Execute()
      {
        if (this.mOutputParamCollection == null) { return false; }
        if (this.mOutputParamList == null) { return false; }

        if (!CreateIndexSortedList ()) { return false; } 

        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VOutputParam par = this.mIndexSortedList.GetByIndex(i) as VOutputParam;
          if (par != null)
          {
            // Each parameter is removed by object, so the indices changing after each removal do
            // not matter.
            this.mOutputParamCollection.Remove(par);
          }
        }

        return true;

      }
      public override bool Undo()
      {
        if (this.mOutputParamCollection == null) { return false; }
        if (this.mOutputParamList == null) { return false; }

        // Lowest position first rebuilds the original order: from [A,B,C], deleting A (0) and C
        // (2) leaves [B]; A at 0 gives [A,B], then C at 2 gives [A,B,C].
        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VOutputParam par = this.mIndexSortedList.GetByIndex (i) as VOutputParam;
          if (par != null)
          {
            int index;
            // Converts the boxed int key back through its string form; a parse failure returns
            // false and leaves the earlier reinsertions in the collection.
            if (!int.TryParse (this.mIndexSortedList.GetKey(i).ToString (), out index)) { return false; }
            if (index < 0) { return false; }

            // Only a position above the current count is appended; a position equal to the count
            // goes through Insert, which also adds at the end.
            if (index > this.mOutputParamCollection.Count()) {
              this.mOutputParamCollection.Add (par);
            } else {
              this.mOutputParamCollection.Insert (index, par);
            }
          }
        }

        return true;
      }
      public override void InitializeCommandName()
      {
        CommandName = "Delete";
      }
      public override void InitializeComment()
      {
        // Null or empty list: Comment is not assigned.
        if (this.mOutputParamList != null && this.mOutputParamList.Count > 0)
        {
          if (this.mOutputParamList.Count == 1)
          {
            // One parameter: OutputParam 'X'; several: OutputParams 'X', 'Y'.
            Comment = "OutputParam '" + ModelHelpers.GetLongShortName(this.mOutputParamList[0]) + "'";
          }
          else
          {
            Comment = string.Empty;
            for (int i = 0; i < this.mOutputParamList.Count; i++)
            {
              if (string.IsNullOrEmpty (Comment))
              {
                Comment = "OutputParams '" + ModelHelpers.GetLongShortName (this.mOutputParamList[i]) + "'";
              }
              else
              {
                Comment = Comment + ", '" + ModelHelpers.GetLongShortName (this.mOutputParamList[i]) + "'";
              }
            }
          }
        }
      }
      #endregion 
    } // end class CmdDelOutputParam
} // end namespace Vector.ODXStudio.ModelCommands
