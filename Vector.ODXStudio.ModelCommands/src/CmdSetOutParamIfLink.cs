/*
 * Sets the out-param-if link of a parent element as an undoable command, choosing the code path
 * from the parent's runtime type. There are two modes. With a VOutParamIfLinkCollection parent, an
 * existing entry is replaced in place at its index. With any of the six single-link parent types,
 * the current link is read through that type's getter and the new one written through its setter.
 * In single-link mode the old link is captured only in Execute, so Undo must follow Execute; in
 * collection mode both links are supplied up front.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetOutParamIfLink : Command
    {
        /// <summary>
        /// Set the the mOutParamIfLink of its parente element. The parent could be:
        /// <br />
        /// <see cref="VMatchingComponent"/>
        /// <br />
        /// <see cref="VMatchingParameter"/>
        /// <br />
        /// <see cref="VIdentDesc"/>
        /// <br />
        /// <see cref="VFunctionOutParam"/>
        /// <br />
        /// <see cref="VMatchingBaseVariantParameter"/>
        /// <br />
        /// <see cref="VReadDiagCommConnector"/>
        /// 
        /// --> does not need in a VVariantPattern!!!
        /// </summary>
        public CmdSetOutParamIfLink(VOdxElement iParent, VOutParamIfLink iNewOutParamIfLink, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewOutParamIfLink = iNewOutParamIfLink;
            // Set explicitly to null because this constructor has no old link; Execute fills it
            // for single-link parents.
            mOldOutParamIfLink = null;
            this.InitializeComment();
        }

        /// <summary>
        /// Set the Parameter. The parent must be:
        /// <br />
        /// <see cref="VOutParamIfLinkCollection"/>
        /// <br />
        /// This is the Case in the Dialog VariantPatterns...
        /// </summary>
        public CmdSetOutParamIfLink(VOutParamIfLinkCollection iParent, VOutParamIfLink iNewOutParamIfLink, VOutParamIfLink iOldOutParamIfLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewOutParamIfLink = iNewOutParamIfLink;
            // Both links come from the caller here, since Execute in collection mode never reads
            // the parent's current state.
            mOldOutParamIfLink = iOldOutParamIfLink;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Checked first, so a collection parent never reaches the single-link branches.
            if (mParent is VOutParamIfLinkCollection) //it is the case in the dialog VariantPattern
            {
                if (mOldOutParamIfLink == null) return false;
                if (mNewOutParamIfLink == null) return false;
                // Replacing by index keeps the entry's position; -1 means the old link is not in
                // the collection, and nothing is changed.
                int Index = (mParent as VOutParamIfLinkCollection).IndexOf(mOldOutParamIfLink);
                if (Index == -1) return false;
                (mParent as VOutParamIfLinkCollection)[Index] = mNewOutParamIfLink;
                return true;
            }
            else if (mParent is VMatchingComponent)
            {
                // Each single-link branch reads before it writes, so the overwritten link is kept
                // for Undo.
                mOldOutParamIfLink = (mParent as VMatchingComponent).GetOutParamIfLink();
                (mParent as VMatchingComponent).SetOutParamIfLink(mNewOutParamIfLink);
            }
            else if (mParent is VMatchingParameter)
            {
                mOldOutParamIfLink = (mParent as VMatchingParameter).GetOutParamIfLink();
                (mParent as VMatchingParameter).SetOutParamIfLink(mNewOutParamIfLink);
            }
            else if (mParent is VIdentDesc)
            {
                mOldOutParamIfLink = (mParent as VIdentDesc).GetOutParamIfLink();
                (mParent as VIdentDesc).SetOutParamIfLink(mNewOutParamIfLink);
            }
            else if (mParent is VFunctionOutParam)
            {
                // A VFunctionOutParam stores the link through its Snref accessors rather than
                // GetOutParamIfLink and SetOutParamIfLink.
                mOldOutParamIfLink = (mParent as VFunctionOutParam).GetOutParamIfSnref();
                (mParent as VFunctionOutParam).SetOutParamIfSnref(mNewOutParamIfLink);
            }
            else if (mParent is VMatchingBaseVariantParameter)
            {
                mOldOutParamIfLink = (mParent as VMatchingBaseVariantParameter).GetOutParamIfLink();
                (mParent as VMatchingBaseVariantParameter).SetOutParamIfLink(mNewOutParamIfLink);
            }
            else if (mParent is VReadDiagCommConnector)
            {
                mOldOutParamIfLink = (mParent as VReadDiagCommConnector).GetOutParamIfLink();
                (mParent as VReadDiagCommConnector).SetOutParamIfLink(mNewOutParamIfLink);
            }
            else return false;
            // Reached only for the six single-link parent types; any other parent type returns
            // false without changes.
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VOutParamIfLinkCollection) //it is the case in the dialog VariantPattern
            {
                if (mOldOutParamIfLink == null) return false;
                if (mNewOutParamIfLink == null) return false;
                // Undo looks up the new link, so it finds it only after Execute has placed it.
                int Index = (mParent as VOutParamIfLinkCollection).IndexOf(mNewOutParamIfLink);
                if (Index == -1) return false;
                (mParent as VOutParamIfLinkCollection)[Index] = mOldOutParamIfLink;
                return true;
            }
            else if (mParent is VFunctionOutParam)
            {
                (mParent as VFunctionOutParam).SetOutParamIfSnref(mOldOutParamIfLink);
            }
            else if (mParent is VIdentDesc)
            {
                (mParent as VIdentDesc).SetOutParamIfLink(mOldOutParamIfLink);
            }
            else if (mParent is VMatchingBaseVariantParameter)
            {
                (mParent as VMatchingBaseVariantParameter).SetOutParamIfLink(mOldOutParamIfLink);
            }
            else if (mParent is VMatchingComponent)
            {
                (mParent as VMatchingComponent).SetOutParamIfLink(mOldOutParamIfLink);
            }
            else if (mParent is VMatchingParameter)
            {
                (mParent as VMatchingParameter).SetOutParamIfLink(mOldOutParamIfLink);
            }
            else if (mParent is VReadDiagCommConnector)
            {
                (mParent as VReadDiagCommConnector).SetOutParamIfLink(mOldOutParamIfLink);
            }
            else return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            // Example: a collection parent gives "Changing a OutParamIf Link"; every other parent,
            // including unsupported types, gives "Setting of a OutParamIf Link".
            if (mParent is VOutParamIfLinkCollection) //it is the case in the dialog VariantPattern
                this.CommandName = "Changing a OutParamIf Link";
            else
                this.CommandName = "Setting of a OutParamIf Link";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }


        /// <summary>
        /// Typed as VOdxElement so one field serves both constructors; the runtime type picks the
        /// branch in Execute, Undo and InitializeCommandName.
        /// </summary>
        private VOdxElement mParent;
        /// <summary>
        /// Not readonly because Execute overwrites it in single-link mode.
        /// </summary>
        private VOutParamIfLink mOldOutParamIfLink;
        private readonly VOutParamIfLink mNewOutParamIfLink;
    }
}
