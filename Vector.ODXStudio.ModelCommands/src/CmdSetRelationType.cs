using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set or replace the text in the "relationType" attribute in objects having this "relationType" attribute.<br/>
    /// This command can be used e.g. to set the "relationType" attribute in the comm. relation object.
    /// </summary>
    public class CmdSetRelationType : Command
    {
        string mOldRelationType;
        string mNewRelationType;
        VOdxElement mParent;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">comm. relation or related diag comm ref object to work on</param>
        /// <param name="iNewRelationType">new text to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetRelationType(VOdxElement iParent, string iNewRelationType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            // The old value is not read here; Execute records it just before overwriting.
            mNewRelationType = iNewRelationType;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // A null new value is refused before anything is read or written.
            if (mNewRelationType == null) return false;

            // Only comm relations and related diag comm refs are handled; other elements fail
            // without a change.
            if (mParent is VCommRelation)
            {
                mOldRelationType = ((VCommRelation)mParent).GetRelationType();
                ((VCommRelation)mParent).SetRelationType(mNewRelationType);
            }
            else if (mParent is VRelatedDiagCommRef)
            {
                mOldRelationType = ((VRelatedDiagCommRef)mParent).GetRelationType();
                ((VRelatedDiagCommRef)mParent).SetRelationType(mNewRelationType);
            }
            else
            {
                return false;
            }


            InitializeComment();

            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Undo may write back a null old value if Execute recorded one.
            if (mParent is VCommRelation)
            {
                ((VCommRelation)mParent).SetRelationType(mOldRelationType);
            }
            else if (mParent is VRelatedDiagCommRef)
            {
                ((VRelatedDiagCommRef)mParent).SetRelationType(mOldRelationType);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            // The name depends on the parent type, so it can be set before Execute runs.
            if (mParent is VCommRelation)
            {
                CommandName = "Changing of a Comm Relation's Relation Type";
            }
            else if (mParent is VRelatedDiagCommRef)
            {
                CommandName = "Changing of a Related Diag Comm Ref's Relation Type";
            }
            else
            {
                CommandName = "Changing of Relation Type";
            }
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // For example, changing "a" to "b" gives "a -> b"; a null old value shows as nothing
            // before the arrow.
            Comment = mOldRelationType + " -> " + mNewRelationType;
        }
    }
}
