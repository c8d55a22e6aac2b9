/*
 * Sets, changes or clears the encryption value of a ProgCode or a Library as an undoable command.
 * Execute checks the element type, records the existing encryption, or null when none is present,
 * and then either sets the new value or resets it when the new value is null or empty. Undo writes
 * the recorded value back through the same setter. InitializeComment also recomputes the command
 * name, because that name depends on the old value known only after Execute.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// This command will set the encryption of a VLibrary or VProgCode
    /// </summary>
   public class CmdSetEncryption : Vector.ODXStudio.Patterns.Command
   {
      /// <summary>
      /// Stays null until Execute runs, and is null afterwards when the element had no encryption.
      /// </summary>
      private string mOldEncryption;
      private readonly string mNewEncryption;
      private readonly VOdxElement mOdxElement;

      public CmdSetEncryption(VOdxElement iOdxElement, String iNewEncryption, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iOdxElement, iImpacts)
      {
         mOdxElement = iOdxElement;
         mNewEncryption = iNewEncryption;
      }

      public override bool Execute()
      {
         if (mOdxElement == null)
         {
             return false;
         }
         // Only VProgCode and VLibrary are handled; any other element type returns false and
         // records nothing.
         if (mOdxElement is VProgCode)
         {
             VProgCode laProgCode = mOdxElement as VProgCode;
             mOldEncryption = laProgCode.HasEncryption() ? laProgCode.GetEncryption() : null;
             // A null or empty new value clears the encryption with ResetEncryption instead of
             // storing an empty string.
             if (!string.IsNullOrEmpty(mNewEncryption))
             {
                 laProgCode.SetEncryption(mNewEncryption);
             }
             else
             {
                 laProgCode.ResetEncryption();
             }
         }
         else if (mOdxElement is VLibrary)
         {
             VLibrary laLibrary = mOdxElement as VLibrary;
             mOldEncryption = laLibrary.HasEncryption() ? laLibrary.GetEncryption() : null;
             if (!string.IsNullOrEmpty(mNewEncryption))
             {
                 laLibrary.SetEncryption(mNewEncryption);
             }
             else
             {
                 laLibrary.ResetEncryption();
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
             ((VProgCode)mOdxElement).SetEncryption(mOldEncryption);
         }
         else if (mOdxElement is VLibrary)
         {
             ((VLibrary)mOdxElement).SetEncryption(mOldEncryption);
         }
         else
         {
            return false;
         }
         return true;
      }

      public override void InitializeCommandName()
      {
          // Worked example: no previous encryption gives "New Encryption"; an old value with a
          // null new value gives "Delete Encryption"; otherwise "Change Encryption".
          if (mOldEncryption == null)
          {
              CommandName = "New ";
          }
          else if (mNewEncryption == null)
          {
              CommandName = "Delete ";
          }
          else
          {
              CommandName = "Change " ;
          }
          CommandName += "Encryption";
      }

      public override void InitializeComment()
      {
          // The name is refreshed here because Execute calls InitializeComment after capturing the
          // old value.
          InitializeCommandName();
         Comment = String.Empty;
         // Null or empty sides are omitted, so clearing "K1" shows "K1 -> " and a first set of
         // "K2" shows " -> K2".
         if (!string.IsNullOrEmpty(mOldEncryption))
         {
             Comment += mOldEncryption;
         }
         Comment += " -> ";
         if (!string.IsNullOrEmpty(mNewEncryption))
         {
             Comment += mNewEncryption;
         }
      }
   }
}
