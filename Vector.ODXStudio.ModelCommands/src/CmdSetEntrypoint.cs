/*
 * Sets, changes or clears the entrypoint of a ProgCode or a Library as an undoable command.
 * Execute identifies the element type, stores the current entrypoint or null when absent, and then
 * sets the new one or resets it when the new value is null or empty. Undo passes the stored value
 * back to the setter. InitializeComment refreshes the command name as well, since the New, Delete
 * or Change choice depends on the old value that Execute captured.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// This command will set the entrypoint of a VLibrary or VProgCode
    /// </summary>
   public class CmdSetEntrypoint : Vector.ODXStudio.Patterns.Command
   {
      /// <summary>
      /// Null until Execute captures it; it also remains null when the element had no entrypoint,
      /// which selects "New" in the command name.
      /// </summary>
      private string mOldEntrypoint;
      private readonly string mNewEntrypoint;
      private readonly VOdxElement mOdxElement;

      public CmdSetEntrypoint(VOdxElement iOdxElement, String iNewEntrypoint, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iOdxElement, iImpacts)
      {
         mOdxElement = iOdxElement;
         mNewEntrypoint = iNewEntrypoint;
      }

      public override bool Execute()
      {
         if (mOdxElement == null)
         {
             return false;
         }
         // The type test picks the matching accessor set; elements that are neither VProgCode nor
         // VLibrary make Execute return false.
         if (mOdxElement is VProgCode)
         {
             VProgCode laProgCode = mOdxElement as VProgCode;
             mOldEntrypoint = laProgCode.HasEntrypoint() ? laProgCode.GetEntrypoint() : null;
             // Empty counts as no value here, so "" resets the entrypoint rather than setting it.
             if (!string.IsNullOrEmpty(mNewEntrypoint))
             {
                 laProgCode.SetEntrypoint(mNewEntrypoint);
             }
             else
             {
                 laProgCode.ResetEntrypoint();
             }
         }
         else if (mOdxElement is VLibrary)
         {
             VLibrary laLibrary = mOdxElement as VLibrary;
             mOldEntrypoint = laLibrary.HasEntrypoint() ? laLibrary.GetEntrypoint() : null;
             if (!string.IsNullOrEmpty(mNewEntrypoint))
             {
                 laLibrary.SetEntrypoint(mNewEntrypoint);
             }
             else
             {
                 laLibrary.ResetEntrypoint();
             }
         }
         else
         {
            return false;
         }
         InitializeComment();
         return true;
      }

      public override bool Undo()
      {
         if (mOdxElement == null)
         {
            return false;
         }
         if (mOdxElement is VProgCode)
         {
             ((VProgCode)mOdxElement).SetEntrypoint(mOldEntrypoint);
         }
         else if (mOdxElement is VLibrary)
         {
             ((VLibrary)mOdxElement).SetEntrypoint(mOldEntrypoint);
         }
         else
         {
            return false;
         }
         return true;
      }

      public override void InitializeCommandName()
      {
          // Checked in order: a missing old value wins over a null new value, so both null still
          // yields "New Entrypoint".
          if (mOldEntrypoint == null)
          {
              CommandName = "New ";
          }
          else if (mNewEntrypoint == null)
          {
              CommandName = "Delete ";
          }
          else
          {
              CommandName = "Change " ;
          }
          CommandName += "Entrypoint";
      }

      public override void InitializeComment()
      {
          // Rebuilding the name here keeps it in step with the old value captured in Execute,
          // which calls this method after the change.
          InitializeCommandName();
         Comment = String.Empty;
         // Example: old "main" and new "start" give "main -> start"; an absent old value leaves
         // just " -> start".
         if (!string.IsNullOrEmpty(mOldEntrypoint))
         {
             Comment += mOldEntrypoint;
         }
         Comment += " -> ";
         if (!string.IsNullOrEmpty(mNewEntrypoint))
         {
             Comment += mNewEntrypoint;
         }
      }
   }
}
