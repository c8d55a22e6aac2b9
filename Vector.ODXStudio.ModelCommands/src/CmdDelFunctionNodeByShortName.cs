/*
 * Deletes a function node by short name from one of two collection types as an undoable command.
 * The constructor stores the collection as a plain VOdxElement and the name, with no node chosen
 * yet. Execute picks the collection type, searches it for the first node whose short name equals
 * the stored name, removes that node and remembers it in mFunctionNode. Undo adds that remembered
 * node back to the same collection type, so it relies on Execute having run first.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelFunctionNodeByShortName: Command
    {
        /// <summary>
        /// Not readonly because Execute fills it with the found node; it stays null until a match
        /// is found.
        /// </summary>
        private VFunctionNode mFunctionNode;
        private readonly string mFunctionNodeName;
        /// <summary>
        /// Typed as VOdxElement so the command accepts either a VFunctionNodeCollection or a
        /// VBaseFunctionNodeCollection; any other type makes Execute and Undo return false.
        /// </summary>
        private readonly VOdxElement mFunctionNodeCollection;


        public CmdDelFunctionNodeByShortName(VOdxElement iFunctionNodeCollection,
            string iFunctionNodeName,
            ModelCategory iImpacts)
            : base(iFunctionNodeCollection, iImpacts)
        {
            mFunctionNodeCollection = iFunctionNodeCollection;
            mFunctionNode = null;
            mFunctionNodeName = iFunctionNodeName;
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mFunctionNodeCollection == null)
                return false;
            if (mFunctionNodeCollection is VFunctionNodeCollection)
            {
                VFunctionNodeCollection lFunctionNodeCollection = mFunctionNodeCollection as VFunctionNodeCollection;
                foreach (VFunctionNode lFunctionNode in lFunctionNodeCollection)
                {
                    // Compared with ==, which is ordinal and case-sensitive for strings; the loop
                    // stops at the first match, so with duplicate names only the first node is
                    // removed.
                    if (lFunctionNode.GetShortName() == mFunctionNodeName)
                    {
                        mFunctionNode = lFunctionNode;
                        break;
                    }
                }
                // No match leaves mFunctionNode null; control falls through to return false with
                // nothing removed.
                if (mFunctionNode != null)
                {
                    lFunctionNodeCollection.Remove(mFunctionNode);
                    return true;
                }
            }
            else if (mFunctionNodeCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection lFunctionNodeCollection = mFunctionNodeCollection as VBaseFunctionNodeCollection;
                foreach (VBaseFunctionNode lFunctionNode in lFunctionNodeCollection)
                {
                    if (lFunctionNode.GetShortName() == mFunctionNodeName)
                    {
                        // The as cast gives null when the matching entry is not a VFunctionNode,
                        // so nothing is removed and false is returned.
                        mFunctionNode = lFunctionNode as VFunctionNode;
                        break;
                    }
                }
                if (mFunctionNode != null)
                {
                    lFunctionNodeCollection.Remove(mFunctionNode);
                    return true;
                }
            }
            return false;
        }

        public override bool Undo()
        {
            if (mFunctionNodeCollection == null)
                return false;
            if (mFunctionNodeCollection is VFunctionNodeCollection)
            {
                VFunctionNodeCollection lFunctionNodeCollection = mFunctionNodeCollection as VFunctionNodeCollection;
                lFunctionNodeCollection.Add(mFunctionNode);
                return true;
            }
            else if (mFunctionNodeCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection lFunctionNodeCollection = mFunctionNodeCollection as VBaseFunctionNodeCollection;
                lFunctionNodeCollection.Add(mFunctionNode);
                return true;
            }
            // Reached only when the collection is of neither handled type.
            return false;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "FunctionNode";
        }
    }

}
