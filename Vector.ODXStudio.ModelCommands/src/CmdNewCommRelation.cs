/*
 * Adds a comm relation to a comm relation collection on Execute and removes it on Undo. Either
 * method returns false if the collection is null, and Execute also returns false when the relation
 * is null. Fields are assigned before InitializeComment because the comment is built from the
 * relation.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewCommRelation : Command
    {
        private readonly VCommRelation mCommRelation;
        private readonly VCommRelationCollection mCommRelationCollection;

        public CmdNewCommRelation(VCommRelationCollection iCommRelationCollection, VCommRelation iCommRelation, ModelCategory iImpacts)
            : base(iCommRelationCollection, iImpacts)
        {
            mCommRelationCollection = iCommRelationCollection;
            mCommRelation = iCommRelation;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mCommRelationCollection == null)
            {
                return false;
            }
            if (mCommRelation == null)
            {
                return false;
            }

            mCommRelationCollection.Add(mCommRelation);
            return true;
        }

        public override bool Undo()
        {
            if (mCommRelationCollection == null)
            {
                return false;
            }

            mCommRelationCollection.Remove(mCommRelation);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Runs during construction and calls GetRelationType on the relation, so the relation
            // passed in must already be non-null. Example: a relation type of X gives Comm
            // Relation 'X'.
            Comment = "Comm Relation '" + mCommRelation.GetRelationType() + "'";
        }
    }
}
