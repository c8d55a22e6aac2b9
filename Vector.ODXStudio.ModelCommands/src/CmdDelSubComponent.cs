/*
 * Removes sub-components from a sub-component collection and can put them back, as an undoable
 * command. Each constructor sets the collection and a list of elements to delete, then derives
 * Comment from the list's size. Execute walks the list forward and removes each VSubComponent.
 * Undo walks it backward and adds each one again. Both methods stop with false if the collection
 * or the list is null.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelSubComponent.
    /// </summary>
    public class CmdDelSubComponent
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponent(VSubComponentCollection iSubComponentCollection, VSubComponent iSubComponent, ModelCategory iImpacts)
            : base(iSubComponentCollection, iImpacts)
        {
            // A lone sub-component is put into a new one-element list so Execute and Undo handle
            // both constructors the same way.
            mSubComponentCollection = iSubComponentCollection;
            mSubComponentList = new List<VQualified>();
            mSubComponentList.Add(iSubComponent);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponent(VSubComponentCollection iSubComponentCollection, List<VQualified> iSubComponentList, ModelCategory iImpacts)
            : base(iSubComponentCollection, iImpacts)
        {
            mSubComponentCollection = iSubComponentCollection;
            // The caller's list object itself is stored, so any change the caller makes to it
            // later is seen by Execute and Undo.
            mSubComponentList = iSubComponentList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mSubComponentCollection == null)
                return false;
            if (mSubComponentList == null)
                return false;
            for (int i = 0; i < mSubComponentList.Count; i++)
            {
                // The list holds VQualified, so a non-VSubComponent entry becomes null and is
                // passed over; with no matching entries nothing is removed, yet true is returned.
                VSubComponent tmpSubComponent = mSubComponentList[i] as VSubComponent;
                if (tmpSubComponent != null)
                {
                    mSubComponentCollection.Remove(tmpSubComponent);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSubComponentCollection == null)
                return false;
            if (mSubComponentList == null)
                return false;
            // The backward walk restores entries in the reverse of their removal order.
            for (int i = mSubComponentList.Count - 1; i >= 0; i--)
            {
                VSubComponent tmpSubComponent = mSubComponentList[i] as VSubComponent;
                if (tmpSubComponent != null)
                {
                    mSubComponentCollection.Add(tmpSubComponent);
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if ((mSubComponentList != null) && (mSubComponentList.Count > 0))
            {
                if (mSubComponentList.Count == 1)
                {
                    Comment = "1 SubComponent";
                }
                else
                {
                    // For a list of four entries this yields "4 SubComponents"; a null or empty
                    // list leaves Comment unchanged.
                    Comment = mSubComponentList.Count + " SubComponents";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mSubComponentList;

        private readonly VSubComponentCollection mSubComponentCollection;

        #endregion
    }
}
