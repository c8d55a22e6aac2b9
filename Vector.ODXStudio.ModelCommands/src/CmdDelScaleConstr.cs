/*
 * Deletes one or more VScaleConstr elements from a VScaleConstrCollection as an undoable command.
 * The constructors store the list and compute Comment once. Execute removes each listed element in
 * order, and Undo re-adds them in reverse order; both read only the two readonly fields.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelScaleConstr : Command
    {
        /// <summary>
        /// Typed as VOdxElement; only entries that are VScaleConstr are removed or restored.
        /// </summary>
        readonly List<VOdxElement> mScaleConstrList;
        readonly VScaleConstrCollection mScaleConstrCollection;

        /// <summary>
        /// One constraint is wrapped in a one-item list so a single code path serves both
        /// constructors.
        /// </summary>
        public CmdDelScaleConstr(VScaleConstrCollection iScaleConstrCollection,
                                      VScaleConstr iScaleConstr,
                                      ModelCategory iImpacts)
            : base(iScaleConstrCollection, iImpacts)
        {
            mScaleConstrCollection = iScaleConstrCollection;

            mScaleConstrList = new List<VOdxElement>
                                           {
                                               iScaleConstr
                                           };
            InitializeComment();
        }

        /// <summary>
        /// The passed list is stored by reference, so later changes to it affect what Execute and
        /// Undo process.
        /// </summary>
        public CmdDelScaleConstr(VScaleConstrCollection iScaleConstrCollection,
                                      List<VOdxElement> iScaleConstrList,
                                      ModelCategory iImpacts)
            : base(iScaleConstrCollection, iImpacts)
        {
            mScaleConstrCollection = iScaleConstrCollection;
            mScaleConstrList = iScaleConstrList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Returns false and changes nothing when the collection or the list is null.
            if (mScaleConstrCollection == null)
            {
                return false;
            }
            if (mScaleConstrList == null)
            {
                return false;
            }

            for (int i = 0; i < mScaleConstrList.Count; i++)
            {
                // The as cast yields null for other element types, and those entries are skipped.
                VScaleConstr lScaleConstr = mScaleConstrList[i] as VScaleConstr;
                if (lScaleConstr != null)
                {
                    mScaleConstrCollection.Remove(lScaleConstr);                    
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mScaleConstrCollection == null)
            {
                return false;
            }
            if (mScaleConstrList == null)
            {
                return false;
            }

            // Walks the list backwards, mirroring Execute. No positions were saved, so Add decides
            // placement.
            for (int i = mScaleConstrList.Count - 1; i >= 0; i--)
            {
                VScaleConstr lScaleConstr = mScaleConstrList[i] as VScaleConstr;
                if (lScaleConstr != null)
                {
                    mScaleConstrCollection.Add(lScaleConstr);
                }
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // One item gives "Scale Constraint" with no count, and four give "4 Scale
            // Constraints". The count includes entries that are not VScaleConstr. A null or empty
            // list sets nothing.
            if ((mScaleConstrList != null) && (mScaleConstrList.Count > 0))
            {
                if (mScaleConstrList.Count == 1)
                {
                    Comment = "Scale Constraint";
                }
                else
                {
                    Comment = mScaleConstrList.Count + " Scale Constraints";
                }
            }
        }
        #endregion
    }
}
