using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting a functClass from a functClass collection
    /// </summary>
    public class CmdDelFunctClass : Command
    {
        /// <summary>
        /// The list is typed as VQualified so the multi-selection overload can take mixed items;
        /// only entries that are VFunctClass are ever removed or restored.
        /// </summary>
        private readonly List<VQualified> mFunctClassList;
        private readonly VFunctClassCollection mFunctClassCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelFunctClass"/> class.
        /// </summary>
        /// <param name="iFunctClassCollection">The functClass collection that contains the functClass.</param>
        /// <param name="iFunctClass">The functClass that should be delete from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelFunctClass(VFunctClassCollection iFunctClassCollection, VFunctClass iFunctClass, ModelCategory iImpacts)
            : base(iFunctClassCollection, iImpacts)
        {
            mFunctClassCollection = iFunctClassCollection;
            mFunctClassList = new List<VQualified>();
            mFunctClassList.Add(iFunctClass);
            InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelFunctClass"/> class.
        /// </summary>
        /// <param name="iFunctClassCollection">The functClass collection that contains the functClasss.</param>
        /// <param name="iFunctClassList">The list of functClass that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelFunctClass(VFunctClassCollection iFunctClassCollection, List<VQualified> iFunctClassList, ModelCategory iImpacts)
            : base(iFunctClassCollection, iImpacts)
        {
            mFunctClassCollection = iFunctClassCollection;
            // The caller's list is kept by reference, so later changes to it change what Execute
            // and Undo act on and what the comment shows.
            mFunctClassList = iFunctClassList;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mFunctClassCollection == null)
            {
                return false;
            }
            if (mFunctClassList == null)
            {
                return false;
            }

            // Entries that are not VFunctClass, including nulls, are skipped silently, and Execute
            // still returns true.
            for (int i = 0; i < mFunctClassList.Count; i++)
            {
                VFunctClass f = mFunctClassList[i] as VFunctClass;
                if (f != null)
                {
                    mFunctClassCollection.Remove(f);
                }
            }
            
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mFunctClassCollection == null)
            {
                return false;
            }
            if (mFunctClassList == null)
            {
                return false;
            }

            // Restoring runs in reverse order but always appends with Add, so the classes come
            // back at the end of the collection rather than at their former positions.
            for (int i = mFunctClassList.Count - 1; i >= 0; i--)
            {
                VFunctClass f = mFunctClassList[i] as VFunctClass;
                if (f != null)
                {
                    mFunctClassCollection.Add(f);
                }
            }
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // A null or empty list leaves the comment unchanged. One item gives "FunctClass 'x'";
            // several give "FunctClasses 'a', 'b', 'c'".
            if ((mFunctClassList != null) && (mFunctClassList.Count > 0))
            {
                if (mFunctClassList.Count == 1)
                {
                    Comment = "FunctClass '" + ModelHelpers.GetLongShortName(mFunctClassList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mFunctClassList.Count; i++)
                    {
                        // An empty Comment marks the first item, which takes the plural prefix;
                        // each later item is appended after a comma.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "FunctClasses '" + ModelHelpers.GetLongShortName(mFunctClassList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mFunctClassList[i]) + "'";
                        }
                    }
                }
            }
        }
    }
}
