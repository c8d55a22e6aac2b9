/*
 * Deletes one or more parameters from a parameter collection as an undoable command, and restores
 * their original positions on undo. Execute maps each parameter to its current position in a
 * sorted table and aborts before any removal if any parameter is missing or is not a VParam. It
 * then removes them all. Undo reinserts the parameters from that table in ascending position
 * order, so Execute must have been called first. The comment naming the parameters is built in the
 * constructor.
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
    //  CmdDelParam
    //-----------------------------------------------------------------
    public class CmdDelParam : Command
    {
      #region members
      /// <summary>
      /// Parameters to delete as VQualified; any entry that is not a VParam makes Execute return
      /// false without changes.
      /// </summary>
      private readonly List<VQualified> mParamList;
      private readonly VParamCollection mParamCollection;
      /// <summary>
      /// Position before deletion mapped to the parameter, sorted by position; produced by Execute
      /// and used by Undo.
      /// </summary>
      private SortedList mIndexSortedList;
      #endregion
      public CmdDelParam(
        VParamCollection iParamCollection,
        VParam iParam,  
        ModelCategory iImpacts
        )
        : base(iParamCollection, iImpacts)
      {
        this.mParamCollection = iParamCollection;
        // Wrapping the single parameter in a list lets one code path serve both constructors.
        this.mParamList = new List<VQualified> (); 
        this.mParamList.Add (iParam);
        // Runs after the fields are assigned, since it reads the list.
        this.InitializeComment();
      }
      public CmdDelParam(
        VParamCollection iParamCollection,
        List<VQualified> iParamList,
        ModelCategory iImpacts
        )
        : base(iParamCollection, iImpacts)
      {
        this.mParamCollection = iParamCollection;
        // Stores the caller's list itself, not a copy.
        this.mParamList = iParamList;
        this.InitializeComment();
      }

      private bool CreateIndexSortedList ()
      {
        if (this.mParamCollection == null) { return false; }
        if (this.mParamList == null) { return false; }
        // An empty list makes Execute return false.
        if (this.mParamList.Count == 0) { return false; }

        // Built anew on each call, holding the positions current at that time.
        this.mIndexSortedList = new SortedList ();
        for (int i = 0; i < this.mParamList.Count; i++)
        {
          if (this.mParamList[i] is VParam)
          {
            VParam par = (VParam)this.mParamList[i];
            int index = this.mParamCollection.IndexOf (par);
            if (index > -1)
            {
              // Keyed by position, so iteration goes lowest position first; a parameter given
              // twice repeats its key, and Add throws ArgumentException.
              this.mIndexSortedList.Add (index, par);
            }
          }
        }

        // A mismatch means some entry was skipped as a non-VParam or as not found, and Execute
        // then fails before removing anything.
        if (this.mIndexSortedList.Count != this.mParamList.Count)
        {
          return false;
        }

        return true;
      }

      #region implementation of abstract methods of class Command
      public override bool Execute()
      {
        if (this.mParamCollection == null) { return false; }
        if (this.mParamList == null) { return false; }

        if (!CreateIndexSortedList ()) { return false; } 

        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VParam par = this.mIndexSortedList.GetByIndex(i) as VParam;
          if (par != null)
          {
            // Removal by object makes the shifting indices irrelevant.
            this.mParamCollection.Remove(par);
          }
        }

        return true;

      }
      public override bool Undo()
      {
        if (this.mParamCollection == null) { return false; }
        if (this.mParamList == null) { return false; }

        // Ascending reinsertion restores order: from [A,B,C,D], deleting A (0) and C (2) leaves
        // [B,D]; A at 0 gives [A,B,D], then C at 2 gives [A,B,C,D].
        for (int i = 0; i < this.mIndexSortedList.Count; i++)
        {
          VParam par = this.mIndexSortedList.GetByIndex (i) as VParam;
          if (par != null)
          {
            int index;
            // The boxed key is parsed back to int through its string form; on failure Undo returns
            // false and keeps the reinsertions already made.
            if (!int.TryParse (this.mIndexSortedList.GetKey(i).ToString (), out index)) { return false; }
            if (index < 0) { return false; }

            // Only a position greater than the count falls back to appending, because Insert
            // cannot go past the end.
            if (index > this.mParamCollection.Count()) {
              this.mParamCollection.Add (par);
            } else {
              this.mParamCollection.Insert (index, par);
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
        // Comment stays unchanged for a null or empty list.
        if (this.mParamList != null && this.mParamList.Count > 0)
        {
          if (this.mParamList.Count == 1)
          {
            // For example, Param 'X' for one parameter, or Params 'X', 'Y' for several.
            Comment = "Param '" + ModelHelpers.GetLongShortName(this.mParamList[0]) + "'";
          }
          else
          {
            Comment = string.Empty;
            for (int i = 0; i < this.mParamList.Count; i++)
            {
              if (string.IsNullOrEmpty (Comment))
              {
                Comment = "Params '" + ModelHelpers.GetLongShortName (this.mParamList[i]) + "'";
              }
              else
              {
                Comment = Comment + ", '" + ModelHelpers.GetLongShortName (this.mParamList[i]) + "'";
              }
            }
          }
        }
      }
      #endregion 
    } // end class CmdDelParam
} // end namespace Vector.ODXStudio.ModelCommands
