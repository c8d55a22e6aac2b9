/*
 * Deletes one or more input parameters from an input-parameter collection as an undoable command,
 * and puts each back at its former position on undo. Execute first builds a table that maps each
 * parameter to its current position, and it stops before removing anything if any parameter is
 * missing from the collection or is of another type. It then removes the parameters. Undo walks
 * that same table in ascending position order and reinserts them, so Execute must have run before
 * Undo. The comment text is built once, in the constructor, from the parameter names.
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
    //  CmdDelInputParam
    //-----------------------------------------------------------------
    public class CmdDelInputParam : Command
    {
      #region members
      /// <summary>
      /// Parameters to delete, held as VQualified; any entry that is not a VInputParam makes
      /// Execute fail without removing anything.
      /// </summary>
      private readonly List<VQualified> mInputParamList;
      private readonly VInputParamCollection mInputParamCollection;
      /// <summary>
      /// Maps each parameter's position before deletion to the parameter, kept sorted by position;
      /// Execute fills it and Undo reads it back.
      /// </summary>
      private SortedList mIndexSortedList;
      #endregion
      public CmdDelInputParam(
        VInputParamCollection iInputParamCollection,
        VInputParam iInputParam,  
        ModelCategory iImpacts
        )
        : base(iInputParamCollection, iImpacts)
      {
        this.mInputParamCollection = iInputParamCollection;
        // Wraps the single parameter in a one-item list so that Execute, Undo and the comment all
        // use the list path.
        this.mInputParamList = new List<VQualified> (); 
        this.mInputParamList.Add (iInputParam);
        // The fields are assigned before this call because InitializeComment reads the list.
        this.InitializeComment();
      }
      public CmdDelInputParam(
        VInputParamCollection iInputParamCollection,
        List<VQualified> iInputParamList,
        ModelCategory iImpacts
        )
        : base(iInputParamCollection, iImpacts)
      {
        this.mInputParamCollection = iInputParamCollection;
        // Keeps the caller's list object rather than a copy, so changes the caller makes to it
        // before Execute alter what gets deleted.
        this.mInputParamList = iInputParamList;
        this.InitializeComment();
      }

      private bool CreateIndexSortedList ()
      {
        if (this.mInputParamCollection == null) { return false; }
        if (this.mInputParamList == null) { return false; }
        // An empty list counts as failure, so Execute on it returns false.
        if (this.mInputParamList.Count == 0) { return false; }

        // The table is rebuilt on every call, so it always records the positions the parameters
        // hold at that moment.
        this.mIndexSortedList = new SortedList ();
        for (int i = 0; i < this.mInputParamList.Count; i++)
        {
          if (this.mInputParamList[i] is VInputParam)
          {
            VInputParam par = (VInputParam)this.mInputParamList[i];
            int index = this.mInputParamCollection.IndexOf (par);
            if (index > -1)
            {
              // SortedList orders its entries by key, so they come out by ascending position
              // whatever order the list had; a parameter listed twice gives the same key twice,
              // and Add throws ArgumentException.
              this.mIndexSortedList.Add (index, par);
            }
          }
        }

        // Fewer entries than listed parameters means one was not a VInputParam or was not in the
        // collection; for example, three listed and two found returns false before anything is
        // removed.
        if (this.mIndexSortedList.Count != this.mInputParamList.Count)
        {
          return false;
        }

        return true;
      }

      #region implementation of abstract methods of class Command
      public override bool Execute()
      {
        if (this.mInputParamCollection == null) { return false; }
        if (this.mInputParamList == null) { return false; }

        if (!CreateIndexSortedList ()) { return false; } 

        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VInputParam par = this.mIndexSortedList.GetByIndex(i) as VInputParam;
          if (par != null)
          {
            // Removal is by object, not by index, so positions shifting after an earlier removal
            // do not matter.
            this.mInputParamCollection.Remove(par);
          }
        }

        return true;

      }
      public override bool Undo()
      {
        if (this.mInputParamCollection == null) { return false; }
        if (this.mInputParamList == null) { return false; }

        // Reinserting in ascending original position restores the order: from [A,B,C,D], deleting
        // B (1) and D (3) leaves [A,C]; inserting B at 1 gives [A,B,C], then D at 3 gives
        // [A,B,C,D].
        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VInputParam par = this.mIndexSortedList.GetByIndex (i) as VInputParam;
          if (par != null)
          {
            int index;
            // The key is an int stored as object and is read back through its string form; a
            // failed parse ends Undo with false and keeps the reinsertions already made.
            if (!int.TryParse (this.mIndexSortedList.GetKey(i).ToString (), out index)) { return false; }
            if (index < 0) { return false; }

            // A position beyond the current count would be out of range for Insert, so the
            // parameter is appended instead; a position equal to the count goes through Insert,
            // which also places it at the end.
            if (index > this.mInputParamCollection.Count()) {
              this.mInputParamCollection.Add (par);
            } else {
              this.mInputParamCollection.Insert (index, par);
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
        // A null or empty list leaves Comment unchanged.
        if (this.mInputParamList != null && this.mInputParamList.Count > 0)
        {
          if (this.mInputParamList.Count == 1)
          {
            // One parameter gives InputParam 'X'; several give InputParams 'X', 'Y', 'Z', with the
            // plural label only before the first name.
            Comment = "InputParam '" + ModelHelpers.GetLongShortName(this.mInputParamList[0]) + "'";
          }
          else
          {
            Comment = string.Empty;
            for (int i = 0; i < this.mInputParamList.Count; i++)
            {
              if (string.IsNullOrEmpty (Comment))
              {
                Comment = "InputParams '" + ModelHelpers.GetLongShortName (this.mInputParamList[i]) + "'";
              }
              else
              {
                Comment = Comment + ", '" + ModelHelpers.GetLongShortName (this.mInputParamList[i]) + "'";
              }
            }
          }
        }
      }
      #endregion 
    } // end class CmdDelInputParam
} // end namespace Vector.ODXStudio.ModelCommands
