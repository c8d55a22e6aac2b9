using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting elements of type <see cref="VInfoComponent"/>.
    /// </summary>
    public class CmdDelInfoComponent : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VInfoComponent"/> 's
        /// </summary>
        private readonly List<VQualified> mInfoComponentList;

        /// <summary>
        /// To store the InfoComponentCollection from which a <see cref="VInfoComponent"/> will be removed.
        /// </summary>
        private readonly VInfoComponentCollection mInfoComponentCollection;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelInfoComponent constructor.
        /// </summary>
        /// <param name="iInfoComponentCollection">The InfoComponent collection from which to delete <see cref="VInfoComponent"/>.</param>
        /// <param name="iInfoComponent">The <see cref="VInfoComponent"/> to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInfoComponent(VInfoComponentCollection iInfoComponentCollection, VInfoComponent iInfoComponent, ModelCategory iImpacts)
            : base(iInfoComponentCollection, iImpacts)
        {
            mInfoComponentCollection = iInfoComponentCollection;

            // A one-element list lets the single-item case share the loop code and the history
            // text used for lists.
            mInfoComponentList = new List<VQualified>();
            mInfoComponentList.Add(iInfoComponent);

            InitializeComment();
        }




        /// <summary>
        /// CmdDelInfoComponent constructor.
        /// </summary>
        /// <param name="iInfoComponentCollection">The InfoComponent collection from which to delete <see cref="VInfoComponent"/>.</param>
        /// <param name="iInfoComponentList">The <see cref="VInfoComponent"/> List to be deleted.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        public CmdDelInfoComponent(VInfoComponentCollection iInfoComponentCollection, List<VQualified> iInfoComponentList, ModelCategory iImpacts)
            : base(iInfoComponentCollection, iImpacts)
        {
            mInfoComponentCollection = iInfoComponentCollection;

            // The caller's list is stored by reference, not copied.
            mInfoComponentList = iInfoComponentList;

            InitializeComment();
        }

        #endregion Constructions / Destruction

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Execute()
        {
            if (mInfoComponentCollection == null) { return false; }
            if (mInfoComponentList == null) { return false; }

            // VQualified entries that are not info components are skipped; Execute still returns
            // true.
            for (int i = 0; i < mInfoComponentList.Count; i++)
            {
                VInfoComponent lInfoComponent = (mInfoComponentList[i] as VInfoComponent);
                if (lInfoComponent != null)
                {
                    mInfoComponentCollection.Remove(lInfoComponent);
                }
            }

            return true;
        }




        /// <summary>
        /// Undo the command execution.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Undo()
        {
            if (mInfoComponentCollection == null) { return false; }
            if (mInfoComponentList == null) { return false; }

            // Items are re-added in reverse order with Add, so they are appended rather than put
            // back at their former positions.
            for (int i = mInfoComponentList.Count - 1; i >= 0; --i)
            {
                VInfoComponent lInfoComponent = (mInfoComponentList[i] as VInfoComponent);
                if (lInfoComponent != null)
                {
                    mInfoComponentCollection.Add(lInfoComponent);
                }
            }

            return true;
        }




        /// <summary>
        /// Regenerate Command Name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }




        /// <summary>
        /// Regenerate Comment.
        /// </summary>
        public override void InitializeComment()
        {
            if (mInfoComponentList != null && mInfoComponentList.Count > 0)
            {
                if (mInfoComponentList.Count == 1)
                {
                    // Here the name comes from the list entry itself, so it works for any
                    // VQualified, unlike the cast used in Execute.
                    Comment = "Info Component '" + ModelHelpers.GetLongShortName(mInfoComponentList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    // Names are joined with commas, for example "Info Components 'A', 'B'"; the
                    // plural prefix appears only when there is more than one item.
                    for (int i = 0; i < mInfoComponentList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Info Components '" + ModelHelpers.GetLongShortName(mInfoComponentList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mInfoComponentList[i]) + "'";
                        }
                    }
                }
            }
        }

        #endregion Methods
    }
}
