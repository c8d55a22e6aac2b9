/*
 * Undoable command that replaces the unit reference of a VDataObjectProp, VFunctionInParam or
 * VFunctionOutParam with a given VUnitLink. Execute picks its branch by the element's runtime
 * type, saves the current reference from GetUnitRef and stores the new one. Undo takes the same
 * branch and stores the saved reference back. Other element types make both methods return false
 * and leave the model untouched. The comment is always empty, so only the fixed command name
 * describes the change.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdSetUnitLink.
    /// </summary>
    public class CmdSetUnitLink : Command
    {
        public CmdSetUnitLink(VOdxElement iOdxElement, VUnitLink iNewUnitLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            // Kept as the common base type. The concrete kind is rechecked by type tests in
            // Execute and Undo, so both methods must list the same types.
            mOdxElement = iOdxElement;
            mNewUnitLink = iNewUnitLink;
        }

        public override bool Execute()
        {
            if (mOdxElement is VDataObjectProp)
            {
                // Saved before SetUnitRef overwrites it, because Undo has no other record of the
                // previous link.
                mOldUnitLink = ((VDataObjectProp)mOdxElement).GetUnitRef();
                ((VDataObjectProp)mOdxElement).SetUnitRef(mNewUnitLink);
            }
            else if (mOdxElement is VFunctionInParam)
            {
                mOldUnitLink = ((VFunctionInParam)mOdxElement).GetUnitRef();
                ((VFunctionInParam)mOdxElement).SetUnitRef(mNewUnitLink);
            }
            else if (mOdxElement is VFunctionOutParam)
            {
                mOldUnitLink = ((VFunctionOutParam)mOdxElement).GetUnitRef();
                ((VFunctionOutParam)mOdxElement).SetUnitRef(mNewUnitLink);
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
            if (mOdxElement is VDataObjectProp)
            {
                ((VDataObjectProp)mOdxElement).SetUnitRef(mOldUnitLink);
            }
            else if (mOdxElement is VFunctionInParam)
            {
                ((VFunctionInParam)mOdxElement).SetUnitRef(mOldUnitLink);
            }
            else if (mOdxElement is VFunctionOutParam)
            {
                ((VFunctionOutParam)mOdxElement).SetUnitRef(mOldUnitLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Unit Ref";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
        
        /// <summary>
        /// Filled only by Execute. Before a successful Execute this field is null, so an Undo at
        /// that point would pass null to SetUnitRef.
        /// </summary>
        private VUnitLink mOldUnitLink;
        private readonly VUnitLink mNewUnitLink;
        private readonly VOdxElement mOdxElement;
    }
}
