/*
 * Adds one Sdg or Sd element to a parent as an undoable command: either to a VSdg's
 * SdgSdChoiceCollection or, for an Sdg element, to a VSdgCollection. Execute and Undo pick the
 * same branch by checking mSdg first, so Undo removes what Execute added. When no parent is set,
 * or a collection parent receives an element that is not an Sdg, both return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewSdgSdChoice : Command
    {
        #region Variables

        /// <summary>
        /// Element to add.
        /// </summary>
        private readonly ISdgSdChoice mSdgSdChoice;

        /// <summary>
        /// Sdg as add parent.
        /// </summary>
        private readonly VSdg mSdg;

        /// <summary>
        /// SdgCollection as add parent.
        /// </summary>
        private readonly VSdgCollection mSdgCollection;

        #endregion
        
        #region Constructors

        public CmdNewSdgSdChoice(VSdg iSdg, ISdgSdChoice iSdgSdChoice,ModelCategory iImpacts)
            : base(iSdg, iImpacts)
        {
            mSdg = iSdg;
            mSdgSdChoice = iSdgSdChoice;
            InitializeComment();
        }

        public CmdNewSdgSdChoice(VSdgCollection iSdgCollection, VSdg iSdg, ModelCategory iImpacts)
            : base(iSdgCollection, iImpacts)
        {
            mSdgCollection = iSdgCollection;
            mSdgSdChoice = iSdg;
            InitializeComment();
        }
        #endregion

        #region methods

        public override bool Execute()
        {
            if (mSdgSdChoice == null)
            {
                return false;
            }

            // A VSdg parent accepts both Sdg and Sd elements. A VSdgCollection takes only Sdg
            // ones, converted through GetAsSdg.
            if (mSdg != null)
            {
                mSdg.SdgSdChoiceCollection().Add(mSdgSdChoice);
            }
            else if (mSdgCollection != null && mSdgSdChoice.IsSdg())
            {
                mSdgCollection.Add(mSdgSdChoice.GetAsSdg());
            }
            else
            {
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSdg != null)
            {
                mSdg.SdgSdChoiceCollection().Remove(mSdgSdChoice);
            }
            else if (mSdgCollection != null && mSdgSdChoice.IsSdg())
            {
                mSdgCollection.Remove(mSdgSdChoice.GetAsSdg());
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion
        public override void InitializeCommandName()
        {
            base.CommandName = "New";
        }

        /// <summary>
        /// The text depends on IsSdg, so the element field must be assigned before the constructor
        /// calls this, as both constructors do.
        /// </summary>
        public override void InitializeComment()
        {
            base.Comment = mSdgSdChoice.IsSdg() ? "Sdg" : "Sd";
            return;
        }
    }
}
