/*
 * Replaces the syntax string of a ProgCode as an undoable command. Execute records the current
 * syntax before writing the new one, and Undo writes the recorded value back. The comment is built
 * only after Execute has captured the old syntax, so it shows both values.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetCodeProgSyntax : Vector.ODXStudio.Patterns.Command
   {
      /// <summary>
      /// Filled in by Execute, so Undo and InitializeComment depend on Execute having run first.
      /// </summary>
      private string mOldSyntax;
      private readonly string mNewSyntax;
      private readonly VProgCode mProgCode;

      public CmdSetCodeProgSyntax(VProgCode iProgCode, String iNewSyntax, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iProgCode, iImpacts)
      {
         mProgCode = iProgCode;
         mNewSyntax = iNewSyntax;
      }

      public override bool Execute()
      {
         if (mProgCode == null)
         {
            return false;
         }
         mOldSyntax = mProgCode.GetSyntax();
         mProgCode.SetSyntax(mNewSyntax);
         // Called here rather than in the constructor because the old syntax is only known once
         // captured; for old "A" and new "B" the comment becomes "A -> B".
         InitializeComment();
         return true;
      }

      public override bool Undo()
      {
         if (mProgCode == null)
         {
            return false;
         }
         mProgCode.SetSyntax(mOldSyntax);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of ProgCode's Syntax";
      }

      public override void InitializeComment()
      {
         Comment = mOldSyntax;
         Comment += " -> ";
         Comment += mNewSyntax;
      }
   }
}
