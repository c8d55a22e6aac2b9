/*
 * Deletes one or more config items from a config item collection as an undoable command, so
 * Execute and Undo must work on the same collection and item list. Both constructors store the
 * collection and items, then call InitializeComment, which builds the display text from the list
 * as it is at construction time. Execute removes each entry that is a VConfigItem. Undo walks the
 * same list backwards and adds each one back. Both passes skip entries of any other type.
 */
using System;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelConfigItem : Command
  {
    /// <summary>
    /// The list constructor stores this list as passed, without copying it, so later changes the
    /// caller makes to that list also change what Execute and Undo act on.
    /// </summary>
    private readonly List<VQualified> mConfigItemList;
    private readonly VConfigItemCollection mConfigItemCollection;

    public CmdDelConfigItem( VConfigItemCollection iConfigItemCollection, VConfigItem iConfigItem, ModelCategory iImpacts )
      : base( iConfigItemCollection, iImpacts )
    {
      this.mConfigItemCollection = iConfigItemCollection;
      this.mConfigItemList = new List<VQualified>();
      // Wrapping the single item in a one-element list lets Execute, Undo and InitializeComment
      // use one path for both constructors.
      this.mConfigItemList.Add( iConfigItem );
      // This must run after both fields are assigned, because InitializeComment reads the list.
      this.InitializeComment();
    }

    public CmdDelConfigItem( VConfigItemCollection iConfigItemCollection, List<VQualified> iConfigItemList, ModelCategory iImpacts )
      : base( iConfigItemCollection, iImpacts )
    {
      this.mConfigItemCollection = iConfigItemCollection;
      this.mConfigItemList = iConfigItemList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mConfigItemCollection == null )
      {
        return false;
      }
      if( this.mConfigItemList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mConfigItemList.Count; i++ )
      {
        // Entries that are not VConfigItem, including null entries, cast to null and are skipped.
        // Execute still returns true even if nothing was removed.
        VConfigItem configItem = this.mConfigItemList[ i ] as VConfigItem;
        if( configItem != null )
        {
          this.mConfigItemCollection.Remove( configItem );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mConfigItemCollection == null )
      {
        return false;
      }
      if( this.mConfigItemList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mConfigItemList.Count - 1 ); i >= 0; i-- )
      {
        // Items are added back from the last list entry to the first, the reverse of the removal
        // pass.
        VConfigItem configItem = this.mConfigItemList[ i ] as VConfigItem;
        if( configItem != null )
        {
          this.mConfigItemCollection.Add( configItem );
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
      if( this.mConfigItemList != null )
      {
        if( this.mConfigItemList.Count > 0 )
        {
          if( this.mConfigItemList.Count == 1 )
          {
            // A single item gives "Config Item 'X'", where X is whatever GetLongShortName returns
            // for it.
            this.Comment = "Config Item '" + ModelHelpers.GetLongShortName( this.mConfigItemList[ 0 ] ) + "'";
          }
          else
          {
            this.Comment = String.Empty;
            for( int i = 0; i < this.mConfigItemList.Count; i++ )
            {
              // For two items named A and B, the first pass finds Comment empty and sets "Config
              // Items 'A'", and the second appends ", 'B'", giving "Config Items 'A', 'B'". An
              // empty or null list leaves Comment unchanged.
              if( String.IsNullOrEmpty( this.Comment ) )
              {
                this.Comment = "Config Items '" + ModelHelpers.GetLongShortName( this.mConfigItemList[ i ] ) + "'";
              }
              else
              {
                this.Comment += ", '" + ModelHelpers.GetLongShortName( this.mConfigItemList[ i ] ) + "'";
              }
            }
          }
        }
      }
    }
  }
}
