/*
 * Deletes a single function out-param from its collection as an undoable command. Execute removes
 * the stored param and Undo adds it back; both return false only when the collection is null. The
 * comment is a fixed label.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFunctionOutParam: Command
    {
        private readonly VFunctionOutParam mFunctionOutParam;
        private readonly VFunctionOutParamCollection mFunctionOutParamCollection;


        public CmdDelFunctionOutParam(VFunctionOutParamCollection iFunctionOutParamCollection,
            VFunctionOutParam iFunctionOutParam,
            ModelCategory iImpacts)
            : base(iFunctionOutParamCollection, iImpacts)
        {
            mFunctionOutParamCollection = iFunctionOutParamCollection;
            // Stored so Undo can re-add the same object that Execute removed.
            mFunctionOutParam = iFunctionOutParam;
            // Runs after the fields are set and always writes the fixed label.
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFunctionOutParamCollection == null)
                return false;
            // Removes the param with no type or null check; the result is true whenever the
            // collection exists.
            mFunctionOutParamCollection.Remove(mFunctionOutParam);
            return true;
        }

        public override bool Undo()
        {
            if (mFunctionOutParamCollection == null)
                return false;
            // Puts back the param removed by Execute and returns true whenever the collection is
            // not null.
            mFunctionOutParamCollection.Add(mFunctionOutParam);
            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Function Out Param";
        }
    }

}
