/*
 * Adds a caller-supplied link comparam ref to a link comparam ref collection as a reversible model
 * edit. The constructor keeps both references and sets the comment text, Execute appends the
 * element, and Undo removes that same instance, so Undo is meant to follow a successful Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewLinkComparamRef : Command
    {
        #region fields

        readonly VLinkComparamRef mLinkComparamRef;
        readonly VLinkComparamRefCollection mLinkComparamRefCollection;
        #endregion
        #region constructor
        public CmdNewLinkComparamRef(VLinkComparamRefCollection iLinkComparamRefCollection, VLinkComparamRef iLinkComparamRef,
            ModelCategory impacts)
            : base(iLinkComparamRefCollection, impacts)
        {
            mLinkComparamRefCollection = iLinkComparamRefCollection;
            mLinkComparamRef = iLinkComparamRef;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // If either reference is null, Execute returns false and leaves the collection
            // untouched; the element is added only when both are set.
            if (mLinkComparamRefCollection == null)
            return false;

            if (mLinkComparamRef == null)
            return false;

            mLinkComparamRefCollection.Add(mLinkComparamRef);
            return true;
        }

        public override bool Undo()
        {
            if (mLinkComparamRefCollection == null)
            return false;

            mLinkComparamRefCollection.Remove(mLinkComparamRef);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Link Comparam Ref";

        }
        #endregion
    }
}
