/*
 * Deletes one or more DataObjectProps from a DataObjectProp collection as an undoable command.
 * Both constructors keep the collection and a list of items, then build the display comment from
 * that list. Execute removes every entry that casts to VDataObjectProp. Undo re-adds the same
 * entries, iterating from the end of the list to the start. Entries of other types are ignored in
 * both directions, and neither method checks whether an item was actually in the collection.
 */
using System;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDataObjectProp : Command
  {
    /// <summary>
    /// This holds the caller's list reference when the list constructor is used, so it is shared
    /// with the caller rather than copied.
    /// </summary>
    private readonly List<VQualified> mDataObjectPropList;
    private readonly VDataObjectPropCollection mDataObjectPropCollection;

    public CmdDelDataObjectProp( VDataObjectPropCollection iDataObjectPropCollection, VDataObjectProp iDataObjectProp, ModelCategory iImpacts )
      : base( iDataObjectPropCollection, iImpacts )
    {
      this.mDataObjectPropCollection = iDataObjectPropCollection;
      this.mDataObjectPropList = new List<VQualified>();
      // The single object is placed in a new one-element list, so the same list-based Execute,
      // Undo and comment code serves both constructors.
      this.mDataObjectPropList.Add( iDataObjectProp );
      // This call needs the list to be assigned already, which is why it comes last.
      this.InitializeComment();
    }

    public CmdDelDataObjectProp( VDataObjectPropCollection iDataObjectPropCollection, List<VQualified> iDataObjectPropList, ModelCategory iImpacts )
      : base( iDataObjectPropCollection, iImpacts )
    {
      this.mDataObjectPropCollection = iDataObjectPropCollection;
      this.mDataObjectPropList = iDataObjectPropList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDataObjectPropCollection == null )
      {
        return false;
      }
      if( this.mDataObjectPropList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDataObjectPropList.Count; i++ )
      {
        // A failed cast, for a null or differently typed entry, yields null and the entry is
        // skipped without making Execute fail.
        VDataObjectProp dataObjectProp = this.mDataObjectPropList[ i ] as VDataObjectProp;
        if( dataObjectProp != null )
        {
          this.mDataObjectPropCollection.Remove( dataObjectProp );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDataObjectPropCollection == null )
      {
        return false;
      }
      if( this.mDataObjectPropList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDataObjectPropList.Count - 1 ); i >= 0; i-- )
      {
        // Iterating from Count-1 down to 0 re-adds items in the opposite order from the one
        // Execute removed them in.
        VDataObjectProp dataObjectProp = this.mDataObjectPropList[ i ] as VDataObjectProp;
        if( dataObjectProp != null )
        {
          this.mDataObjectPropCollection.Add( dataObjectProp );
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
      if( this.mDataObjectPropList != null )
      {
        if( this.mDataObjectPropList.Count > 0 )
        {
          if( this.mDataObjectPropList.Count == 1 )
          {
            // With exactly one entry, the text is "DataObjectProp 'name'", using the singular
            // label.
            this.Comment = "DataObjectProp '" + ModelHelpers.GetLongShortName( this.mDataObjectPropList[ 0 ] ) + "'";
          }
          else
          {
            this.Comment = String.Empty;
            for( int i = 0; i < this.mDataObjectPropList.Count; i++ )
            {
              // The empty check fires only on the first pass, so only the first name gets the
              // "DataObjectProps" prefix. Three items X, Y, Z produce "DataObjectProps 'X', 'Y',
              // 'Z'".
              if( String.IsNullOrEmpty( this.Comment ) )
              {
                this.Comment = "DataObjectProps '" + ModelHelpers.GetLongShortName( this.mDataObjectPropList[ i ] ) + "'";
              }
              else
              {
                this.Comment += ", '" + ModelHelpers.GetLongShortName( this.mDataObjectPropList[ i ] ) + "'";
              }
            }
          }
        }
      }
    }
  }
}
