/*
 * Adds a caller-supplied matching component to a matching component collection as a reversible
 * model edit. Execute appends the stored instance and Undo removes that same instance, with the
 * constructor setting the descriptive comment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewMatchingComponent : Command
    {
        #region fields

        /// <summary>
        /// Stored as given; Undo passes this same reference to Remove, so it must still denote the
        /// element Execute added.
        /// </summary>
        readonly VMatchingComponent mMatchingComponent;
        readonly VMatchingComponentCollection mMatchingComponentCollection;
        #endregion
        #region constructor
        public CmdNewMatchingComponent(VMatchingComponentCollection iMatchingComponentCollection, VMatchingComponent iMatchingComponent,
            ModelCategory impacts)
            : base(iMatchingComponentCollection, impacts)
        {
            mMatchingComponentCollection = iMatchingComponentCollection;
            mMatchingComponent = iMatchingComponent;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            if (mMatchingComponentCollection == null)
            return false;

            // A null component is rejected before Add, so a failed Execute leaves nothing for Undo
            // to remove.
            if (mMatchingComponent == null)
            return false;

            mMatchingComponentCollection.Add(mMatchingComponent);
            return true;
        }

        public override bool Undo()
        {
            if (mMatchingComponentCollection == null)
            return false;

            mMatchingComponentCollection.Remove(mMatchingComponent);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Matching Component";

        }
        #endregion

    }
}
