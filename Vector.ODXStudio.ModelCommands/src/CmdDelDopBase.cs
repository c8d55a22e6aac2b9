/*
 * Deletes one or more DopBase items from a DopBase collection as an undoable command. The
 * constructors hold the collection plus a VQualified list, either built from one item or taken
 * from the caller, and fill in the comment from it. Execute removes each VDopBase entry in list
 * order. Undo adds them back from the end of the list to the start. Entries of other types are
 * skipped in both.
 */
using System;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDopBase : Command
  {
    /// <summary>
    /// With the list constructor, this refers to the caller's own list rather than a copy.
    /// </summary>
    private readonly List<VQualified> mDopBaseList;
    private readonly VDopBaseCollection mDopBaseCollection;

    public CmdDelDopBase( VDopBaseCollection iDopBaseCollection, VDopBase iDopBase, ModelCategory iImpacts )
      : base( iDopBaseCollection, iImpacts )
    {
      this.mDopBaseCollection = iDopBaseCollection;
      this.mDopBaseList = new List<VQualified>();
      // A single DopBase goes into a fresh one-element list, so both constructors feed the same
      // loops.
      this.mDopBaseList.Add( iDopBase );
      this.InitializeComment();
    }

    public CmdDelDopBase( VDopBaseCollection iDopBaseCollection, List<VQualified> iDopBaseList, ModelCategory iImpacts )
      : base( iDopBaseCollection, iImpacts )
    {
      this.mDopBaseCollection = iDopBaseCollection;
      this.mDopBaseList = iDopBaseList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDopBaseCollection == null )
      {
        return false;
      }
      if( this.mDopBaseList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDopBaseList.Count; i++ )
      {
        // A null or non-VDopBase entry casts to null and is skipped. Execute reports true
        // regardless.
        VDopBase dopBase = this.mDopBaseList[ i ] as VDopBase;
        if( dopBase != null )
        {
          this.mDopBaseCollection.Remove( dopBase );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDopBaseCollection == null )
      {
        return false;
      }
      if( this.mDopBaseList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDopBaseList.Count - 1 ); i >= 0; i-- )
      {
        // The reverse walk means the DopBase removed last is added back first.
        VDopBase dopBase = this.mDopBaseList[ i ] as VDopBase;
        if( dopBase != null )
        {
          this.mDopBaseCollection.Add( dopBase );
        }
      }

      //--- undo ---
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Delete";
    }

    public override void InitializeComment()
    {
      if( this.mDopBaseList != null )
      {
        if( this.mDopBaseList.Count > 0 )
        {
          if( this.mDopBaseList.Count == 1 )
          {
            // One entry gives "DopBase 'name'".
            this.Comment = "DopBase '" + ModelHelpers.GetLongShortName( this.mDopBaseList[ 0 ] ) + "'";
          }
          else
          {
            this.Comment = String.Empty;
            for( int i = 0; i < this.mDopBaseList.Count; i++ )
            {
              // Only the first pass sees an empty Comment and writes the "DopBases" prefix. Every
              // later name is appended after a comma, so items M and N give "DopBases 'M', 'N'". A
              // null or empty list does not set Comment.
              if( String.IsNullOrEmpty( this.Comment ) )
              {
                this.Comment = "DopBases '" + ModelHelpers.GetLongShortName( this.mDopBaseList[ i ] ) + "'";
              }
              else
              {
                this.Comment += ", '" + ModelHelpers.GetLongShortName( this.mDopBaseList[ i ] ) + "'";
              }
            }
          }
        }
      }
    }
  }
}
