/*
 * Adds one scale constraint to a scale constraint collection as an undoable command. Execute
 * appends the instance given at construction, and Undo removes that same instance from the
 * collection.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdNewScaleConstr : Command
   {
      private readonly VScaleConstr mNewScaleConstr;
      private readonly VScaleConstrCollection mScaleConstrCollection;

      public CmdNewScaleConstr(VScaleConstrCollection iScaleConstrCollection, VScaleConstr iNewScaleConstr, ModelCategory iImpacts)
         : base(iScaleConstrCollection, iImpacts)
      {
         mScaleConstrCollection = iScaleConstrCollection;
         mNewScaleConstr = iNewScaleConstr;
         InitializeComment();
      }

      /// <summary>
      /// If either the collection or the new constraint is null, nothing changes and false is
      /// returned. Otherwise the constraint is appended and true is returned.
      /// </summary>
      public override bool Execute()
      {
         if (mScaleConstrCollection == null)
         {
            return false;
         }

         if (mNewScaleConstr == null)
         {
            return false;
         }

         mScaleConstrCollection.Add(mNewScaleConstr);

         return true;
      }

      /// <summary>
      /// Removes by the instance reference stored at construction, so it relies on Execute having
      /// added that exact object.
      /// </summary>
      public override bool Undo()
      {
         mScaleConstrCollection.Remove(mNewScaleConstr);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Add";
      }

      public override void InitializeComment()
      {
         Comment = "Scale Constraint";
      }
   }
}
