using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to delete a matching component
    /// </summary>
    public class CmdDelMatchingComponent : Command
    {
        #region Global variables

        /// <summary>
        /// List with matching components
        /// </summary>
        private readonly List<VOdxElement> mMatchingComponentList;

        /// <summary>
        /// Collection to which the matching component belongs
        /// </summary>
        private readonly VMatchingComponentCollection mMatchingComponentCollection;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for deleting a matching component from the specified collection
        /// </summary>
        /// <param name="iMatchingComponentCollection">Collection</param>
        /// <param name="iMatchingComponent">Matching component</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingComponent(VMatchingComponentCollection iMatchingComponentCollection, VMatchingComponent iMatchingComponent, ModelCategory iImpacts)
            : base(iMatchingComponentCollection, iImpacts)
        {
            mMatchingComponentCollection = iMatchingComponentCollection;

            // The single element is wrapped in a list so Execute and Undo share one path; a null
            // element is wrapped and later skipped by the type check.
            mMatchingComponentList = new List<VOdxElement> { iMatchingComponent };

            InitializeComment();
        }

        /// <summary>
        /// Constructor for deleting a list of matching components from the specified collection
        /// </summary>
        /// <param name="iMatchingComponentCollection">Collection</param>
        /// <param name="iMatchingComponentList">List with matching components</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingComponent(VMatchingComponentCollection iMatchingComponentCollection, List<VOdxElement> iMatchingComponentList, ModelCategory iImpacts)
            : base(iMatchingComponentCollection, iImpacts)
        {
            mMatchingComponentCollection = iMatchingComponentCollection;
            // The caller's list is kept by reference, so later changes to it change what Execute
            // and Undo act on.
            mMatchingComponentList = iMatchingComponentList;

            InitializeComment();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Execute command
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            if (mMatchingComponentCollection == null) return false;
            if (mMatchingComponentList == null) return false;

            for (int i = 0; i < mMatchingComponentList.Count; i++)
            {
                // Entries of any other type are skipped silently, and Execute still returns true.
                var matchingComponent = mMatchingComponentList[i] as VMatchingComponent;
                if (matchingComponent != null)
                {
                    mMatchingComponentCollection.Remove(matchingComponent);
                }
            }
            return true;
        }

        /// <summary>
        /// Undo command
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
           
            if (mMatchingComponentCollection == null) return false;
            if (mMatchingComponentList == null) return false;

            // Restore matching components
            // (List order has to be keeped, because there is no position
            // saved for the single matching components)
            for (int i = (mMatchingComponentList.Count-1); i >= 0; i--)
            {
                var matchingComponent = mMatchingComponentList[i] as VMatchingComponent;
                if (matchingComponent != null)
                {
                   mMatchingComponentCollection.Add(matchingComponent);
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// Initialize the command comment
        /// </summary>
        public override void InitializeComment()
        {
            // The same text is used whatever the count, including for an empty list.
            Comment = "Matching Component";
        }
        #endregion
    }
}
