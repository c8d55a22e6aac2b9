/*
 * Deletes DTC proxies from a DTC proxy collection as an undoable command. Entries are held as
 * plain Object values and cast to IDtcProxy when used. Execute removes each entry that implements
 * IDtcProxy. Undo adds them back in reverse list order. Entries that do not implement it are
 * skipped in both.
 */
using System;
using System.Collections.Generic;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDtcProxy : Command
  {
    /// <summary>
    /// Typed as Object, so the caller's list may hold anything. Only IDtcProxy entries take part in
    /// Execute and Undo.
    /// </summary>
    private readonly List<Object> mDtcProxyList;
    private readonly VDtcProxyCollection mDtcProxyCollection;

    public CmdDelDtcProxy( VDtcProxyCollection iDtcProxyCollection, IDtcProxy iDtcProxy, ModelCategory iImpacts )
      : base( iDtcProxyCollection, iImpacts )
    {
      this.mDtcProxyCollection = iDtcProxyCollection;
      this.mDtcProxyList = new List<Object>();
      this.mDtcProxyList.Add( iDtcProxy );
      this.InitializeComment();
    }

    public CmdDelDtcProxy( VDtcProxyCollection iDtcProxyCollection, List<Object> iDtcProxyList, ModelCategory iImpacts )
      : base( iDtcProxyCollection, iImpacts )
    {
      this.mDtcProxyCollection = iDtcProxyCollection;
      // This keeps the caller's list reference rather than copying it.
      this.mDtcProxyList = iDtcProxyList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDtcProxyCollection == null )
      {
        return false;
      }
      if( this.mDtcProxyList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDtcProxyList.Count; i++ )
      {
        // A failed cast yields null, so non-proxy entries are skipped without failing Execute.
        IDtcProxy proxy = this.mDtcProxyList[ i ] as IDtcProxy;
        if( proxy != null )
        {
          this.mDtcProxyCollection.Remove( proxy );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDtcProxyCollection == null )
      {
        return false;
      }
      if( this.mDtcProxyList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDtcProxyList.Count - 1 ); i >= 0; i-- )
      {
        // Undo adds the proxies back from the last entry to the first.
        IDtcProxy dtcProxy = this.mDtcProxyList[ i ] as IDtcProxy;
        if( dtcProxy != null )
        {
          this.mDtcProxyCollection.Add( dtcProxy );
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
      if( this.mDtcProxyList != null && this.mDtcProxyList.Count > 0 )
      {
          // The count includes every list entry, even ones Execute skips. Four entries give "4
          // DTC-Proxy(s)", and an empty or null list leaves Comment unset.
          this.Comment = "" + this.mDtcProxyList.Count + " DTC-Proxy(s)";
      }
    }
  }
}
