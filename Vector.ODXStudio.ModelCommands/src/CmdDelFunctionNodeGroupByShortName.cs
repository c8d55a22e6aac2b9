/*
 * Deletes a function node group by short name from one of two collection types as an undoable
 * command. The constructor stores the collection as a plain VOdxElement and the group name, with
 * no group found yet. Execute tests the collection type, finds the first entry whose short name
 * equals the name, removes it and keeps it in mFunctionNodeGroup. Undo adds that kept group back
 * to the same kind of collection, so Execute has to run before Undo.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFunctionNodeGroupByShortName: Command
    {
        /// <summary>
        /// Filled by Execute with the matching group and read by Undo; null until a match is found.
        /// </summary>
        private VFunctionNodeGroup mFunctionNodeGroup;
        private readonly string mFunctionNodeGroupName;
        /// <summary>
        /// Held as VOdxElement so either a VFunctionNodeGroupCollection or a
        /// VBaseFunctionNodeCollection can be passed; for any other type Execute and Undo return
        /// false.
        /// </summary>
        private readonly VOdxElement mFunctionNodeGroupCollection;


        public CmdDelFunctionNodeGroupByShortName(VOdxElement iFunctionNodeGroupCollection,
            string iFunctionNodeGroupName,
            ModelCategory iImpacts)
            : base(iFunctionNodeGroupCollection, iImpacts)
        {
            mFunctionNodeGroupCollection = iFunctionNodeGroupCollection;
            mFunctionNodeGroup = null;
            mFunctionNodeGroupName = iFunctionNodeGroupName;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFunctionNodeGroupCollection == null)
                return false;
            if (mFunctionNodeGroupCollection is VFunctionNodeGroupCollection)
            {
                VFunctionNodeGroupCollection lFunctionNodeGroupCollection = mFunctionNodeGroupCollection as VFunctionNodeGroupCollection;
                foreach (VFunctionNodeGroup lFunctionNodeGroup in lFunctionNodeGroupCollection)
                {
                    // The string == is an ordinal, case-sensitive comparison, and break keeps the
                    // first match only, so of two groups sharing a name only the first is deleted.
                    if (lFunctionNodeGroup.GetShortName() == mFunctionNodeGroupName)
                    {
                        mFunctionNodeGroup = lFunctionNodeGroup;
                        break;
                    }
                }
                // When no group matched, mFunctionNodeGroup stays null and execution falls through
                // to return false without changes.
                if (mFunctionNodeGroup != null)
                {
                    lFunctionNodeGroupCollection.Remove(mFunctionNodeGroup);
                    return true;
                }
            }
            else if (mFunctionNodeGroupCollection is VBaseFunctionNodeCollection)
            {
                // The base collection holds VBaseFunctionNode entries, so the match has to be
                // narrowed to VFunctionNodeGroup below.
                VBaseFunctionNodeCollection lFunctionNodeGroupCollection = mFunctionNodeGroupCollection as VBaseFunctionNodeCollection;
                foreach (VBaseFunctionNode lFunctionNodeGroup in lFunctionNodeGroupCollection)
                {
                    if (lFunctionNodeGroup.GetShortName() == mFunctionNodeGroupName)
                    {
                        // If the matching entry is not a VFunctionNodeGroup, the as cast yields
                        // null, so nothing is removed and false is returned.
                        mFunctionNodeGroup = lFunctionNodeGroup as VFunctionNodeGroup;
                        break;
                    }
                }
                if (mFunctionNodeGroup != null)
                {
                    lFunctionNodeGroupCollection.Remove(mFunctionNodeGroup);
                    return true;
                }
            }
            return false;
        }

        public override bool Undo()
        {
            if (mFunctionNodeGroupCollection == null)
                return false;
            if (mFunctionNodeGroupCollection is VFunctionNodeGroupCollection)
            {
                VFunctionNodeGroupCollection lFunctionNodeGroupCollection = mFunctionNodeGroupCollection as VFunctionNodeGroupCollection;
                // Re-adds the group captured by Execute, choosing the same collection type Execute
                // used.
                lFunctionNodeGroupCollection.Add(mFunctionNodeGroup);
                return true;
            }
            else if (mFunctionNodeGroupCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection lFunctionNodeGroupCollection = mFunctionNodeGroupCollection as VBaseFunctionNodeCollection;
                lFunctionNodeGroupCollection.Add(mFunctionNodeGroup);
                return true;
            }
            // Reached only for a collection of neither handled type.
            return false;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "FunctionNodeGroup";
        }
    }

}
