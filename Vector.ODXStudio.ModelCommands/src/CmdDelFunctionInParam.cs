/*
 * Deletes a single function in-param from its collection as an undoable command. Execute removes
 * the stored param and Undo adds it back; each returns false only when the collection is null. The
 * comment is a fixed label.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFunctionInParam: Command
    {
        private readonly VFunctionInParam mFunctionInParam;
        private readonly VFunctionInParamCollection mFunctionInParamCollection;


        public CmdDelFunctionInParam(VFunctionInParamCollection iFunctionInParamCollection,
            VFunctionInParam iFunctionInParam,
            ModelCategory iImpacts)
            : base(iFunctionInParamCollection, iImpacts)
        {
            mFunctionInParamCollection = iFunctionInParamCollection;
            // The param is kept so Undo can add the same object back.
            mFunctionInParam = iFunctionInParam;
            // Called after the fields are set; here it always writes the fixed label.
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFunctionInParamCollection == null)
                return false;
            // The param is removed without a type or null check, and true follows whenever the
            // collection exists.
            mFunctionInParamCollection.Remove(mFunctionInParam);
            return true;
        }

        public override bool Undo()
        {
            if (mFunctionInParamCollection == null)
                return false;
            // Restores the param removed by Execute, again with true as long as the collection is
            // not null.
            mFunctionInParamCollection.Add(mFunctionInParam);
            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Function In Param";
        }
    }

}
