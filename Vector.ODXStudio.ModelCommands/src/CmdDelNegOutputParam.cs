/*
 * Removes one or more negative output parameters from their collection as an undoable command, and
 * restores each one to the slot it held on undo. Execute looks up every parameter's current
 * position and records it in a position-sorted table. If any parameter is absent or is not a
 * VNegOutputParam, Execute fails before touching the collection; otherwise it deletes them all.
 * Undo reads the same table, lowest position first, and reinserts each parameter there, which
 * depends on Execute having run first. The constructor composes the comment text from the
 * parameter names.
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
    //  CmdDelNegOutputParam
    //-----------------------------------------------------------------
    public class CmdDelNegOutputParam : Command
    {
      #region members
      /// <summary>
      /// The parameters to remove, typed as VQualified; an entry of any other type than
      /// VNegOutputParam makes Execute return false with nothing removed.
      /// </summary>
      private readonly List<VQualified> mNegOutputParamList;
      private readonly VNegOutputParamCollection mNegOutputParamCollection;
      /// <summary>
      /// Position before deletion to parameter, sorted ascending by position; written by Execute,
      /// consumed by Undo.
      /// </summary>
      private SortedList mIndexSortedList;
      #endregion
      public CmdDelNegOutputParam(
        VNegOutputParamCollection iNegOutputParamCollection,
        VNegOutputParam iNegOutputParam,  
        ModelCategory iImpacts
        )
        : base(iNegOutputParamCollection, iImpacts)
      {
        this.mNegOutputParamCollection = iNegOutputParamCollection;
        // The single parameter becomes a one-element list so that all later code handles one or
        // many the same way.
        this.mNegOutputParamList = new List<VQualified> (); 
        this.mNegOutputParamList.Add (iNegOutputParam);
        // Called after the fields are set, since the comment is built from the list.
        this.InitializeComment();
      }
      public CmdDelNegOutputParam(
        VNegOutputParamCollection iNegOutputParamCollection,
        List<VQualified> iNegOutputParamList,
        ModelCategory iImpacts
        )
        : base(iNegOutputParamCollection, iImpacts)
      {
        this.mNegOutputParamCollection = iNegOutputParamCollection;
        // The list reference is stored as given, not copied, so edits to it before Execute change
        // what is deleted.
        this.mNegOutputParamList = iNegOutputParamList;
        this.InitializeComment();
      }

      private bool CreateIndexSortedList ()
      {
        if (this.mNegOutputParamCollection == null) { return false; }
        if (this.mNegOutputParamList == null) { return false; }
        // No parameters means failure, so Execute returns false.
        if (this.mNegOutputParamList.Count == 0) { return false; }

        // A fresh table each time, so it records the positions the parameters hold at the moment
        // of the call.
        this.mIndexSortedList = new SortedList ();
        for (int i = 0; i < this.mNegOutputParamList.Count; i++)
        {
          if (this.mNegOutputParamList[i] is VNegOutputParam)
          {
            VNegOutputParam par = (VNegOutputParam)this.mNegOutputParamList[i];
            int index = this.mNegOutputParamCollection.IndexOf (par);
            if (index > -1)
            {
              // The SortedList key is the position, so iteration runs from lowest to highest
              // position regardless of list order; the same parameter listed twice yields a
              // repeated key, on which Add throws ArgumentException.
              this.mIndexSortedList.Add (index, par);
            }
          }
        }

        // A count mismatch means at least one list entry was skipped as foreign or not found; for
        // example, four listed and three mapped gives false and the collection stays untouched.
        if (this.mIndexSortedList.Count != this.mNegOutputParamList.Count)
        {
          return false;
        }

        return true;
      }

      #region implementation of abstract methods of class Command
      public override bool Execute()
      {
        if (this.mNegOutputParamCollection == null) { return false; }
        if (this.mNegOutputParamList == null) { return false; }

        if (!CreateIndexSortedList ()) { return false; } 

        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VNegOutputParam par = this.mIndexSortedList.GetByIndex(i) as VNegOutputParam;
          if (par != null)
          {
            // Deletion is by object reference, so earlier removals that shift later positions do
            // not affect which item goes.
            this.mNegOutputParamCollection.Remove(par);
          }
        }

        return true;

      }
      public override bool Undo()
      {
        if (this.mNegOutputParamCollection == null) { return false; }
        if (this.mNegOutputParamList == null) { return false; }

        // Ascending order matters: every lower slot is already refilled when a parameter is
        // inserted, so its saved position is correct again; from [P,Q,R], deleting P (0) and R (2)
        // leaves [Q], inserting P at 0 gives [P,Q], then R at 2 gives [P,Q,R].
        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VNegOutputParam par = this.mIndexSortedList.GetByIndex (i) as VNegOutputParam;
          if (par != null)
          {
            int index;
            // The boxed int key is turned back into an int through its string form; if parsing
            // fails, Undo stops with false and the parameters already reinserted stay in place.
            if (!int.TryParse (this.mIndexSortedList.GetKey(i).ToString (), out index)) { return false; }
            if (index < 0) { return false; }

            // Insert accepts positions up to and including the count, so only a larger saved
            // position falls back to appending at the end.
            if (index > this.mNegOutputParamCollection.Count()) {
              this.mNegOutputParamCollection.Add (par);
            } else {
              this.mNegOutputParamCollection.Insert (index, par);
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
        // With a null or empty list, Comment keeps whatever value it had.
        if (this.mNegOutputParamList != null && this.mNegOutputParamList.Count > 0)
        {
          if (this.mNegOutputParamList.Count == 1)
          {
            // Example: one parameter yields NegOutputParam 'A'; three yield NegOutputParams 'A',
            // 'B', 'C'.
            Comment = "NegOutputParam '" + ModelHelpers.GetLongShortName(this.mNegOutputParamList[0]) + "'";
          }
          else
          {
            Comment = string.Empty;
            for (int i = 0; i < this.mNegOutputParamList.Count; i++)
            {
              if (string.IsNullOrEmpty (Comment))
              {
                Comment = "NegOutputParams '" + ModelHelpers.GetLongShortName (this.mNegOutputParamList[i]) + "'";
              }
              else
              {
                Comment = Comment + ", '" + ModelHelpers.GetLongShortName (this.mNegOutputParamList[i]) + "'";
              }
            }
          }
        }
      }
      #endregion 
    } // end class CmdDelNegOutputParam
} // end namespace Vector.ODXStudio.ModelCommands
