/*
 * Sets or removes the lower or upper limit of a model element as a reversible edit, for the four
 * element kinds it recognizes: case, compu scale, internal constraint and scale constraint.
 * Execute finds the element's kind by type tests, remembers the limit it replaces and installs the
 * new one. Undo repeats the same tests and puts the remembered limit back. A flag given at
 * construction fixes which limit is affected.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetLimit : Command
    {
        #region fields
        /// <summary>
        /// Typed only as a general ODX element; Execute and Undo cast it to whichever of the four
        /// supported types it matches.
        /// </summary>
        private VOdxElement mParent;
        private VLimit mNewLimit;
        /// <summary>
        /// Null until Execute runs, then holds the replaced limit so Undo can put it back.
        /// </summary>
        private VLimit mOldLimit;
        /// <summary>
        /// Selects the lower limit when true and the upper limit when false, in Execute, Undo and
        /// the comment alike.
        /// </summary>
        private Boolean mIsLowerLimit;
        #endregion

        #region Construction
        /// <summary>
        /// Creates an instance of CmdSetLimit.
        /// </summary>
        /// <param name="iParent">Element affected by the change.</param>
        /// <param name="iNewLimit">New Limit that should be set after execution of the command.</param>
        /// <param name="iIsLowerLimit">True to set the lower limit, false to set the upper limit.</param>
        /// <param name="iImpacts">The affected category of the model (e.g. Content or Presentation).</param>
        public CmdSetLimit(VOdxElement iParent, VLimit iNewLimit, bool iIsLowerLimit, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewLimit = iNewLimit;
            mIsLowerLimit = iIsLowerLimit;
            // Only the comment is set here, since it depends solely on mIsLowerLimit; the name
            // depends on mOldLimit, which Execute fills.
            InitializeComment();
        }
        #endregion

        #region Command
        public override bool Execute()
        {
            // The type tests run in this order and the first match wins; Undo uses the same order
            // so it restores the limit through the same accessor Execute changed.
            if (mParent is VCase)
            {
                if (mIsLowerLimit == true)
                {
                    // The old limit is read before the setter runs, otherwise Undo would restore
                    // the new value.
                    mOldLimit = ((VCase)mParent).GetLowerLimit();
                    ((VCase)mParent).SetLowerLimit(mNewLimit);
                }
                else
                {
                    mOldLimit = ((VCase)mParent).GetUpperLimit();
                    ((VCase)mParent).SetUpperLimit(mNewLimit);
                }
            }
            else if (mParent is VCompuScale)
            {
                if (mIsLowerLimit == true)
                {
                    mOldLimit = ((VCompuScale)mParent).GetLowerLimit();
                    ((VCompuScale)mParent).SetLowerLimit(mNewLimit);
                }
                else
                {
                    mOldLimit = ((VCompuScale)mParent).GetUpperLimit();
                    ((VCompuScale)mParent).SetUpperLimit(mNewLimit);
                }
            }
            else if (mParent is VInternalConstr)
            {
                if (mIsLowerLimit == true)
                {
                    mOldLimit = ((VInternalConstr)mParent).GetLowerLimit();
                    ((VInternalConstr)mParent).SetLowerLimit(mNewLimit);
                }
                else
                {
                    mOldLimit = ((VInternalConstr)mParent).GetUpperLimit();
                    ((VInternalConstr)mParent).SetUpperLimit(mNewLimit);
                }
            }
            else if (mParent is VScaleConstr)
            {
                if (mIsLowerLimit == true)
                {
                    mOldLimit = ((VScaleConstr)mParent).GetLowerLimit();
                    ((VScaleConstr)mParent).SetLowerLimit(mNewLimit);
                }
                else
                {
                    mOldLimit = ((VScaleConstr)mParent).GetUpperLimit();
                    ((VScaleConstr)mParent).SetUpperLimit(mNewLimit);
                }
            }
            else
            {
                // An element of any other type is left untouched, the command reports failure, and
                // mOldLimit stays null.
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            // Writes back mOldLimit with the setter matching the one Execute used; if Execute
            // never ran, mOldLimit is still null.
            if (mParent is VCase)
            {
                if (mIsLowerLimit == true)
                {
                    ((VCase)mParent).SetLowerLimit(mOldLimit);
                }
                else
                {
                    ((VCase)mParent).SetUpperLimit(mOldLimit);
                }
            }
            else if (mParent is VCompuScale)
            {
                if (mIsLowerLimit == true)
                {
                    ((VCompuScale)mParent).SetLowerLimit(mOldLimit);
                }
                else
                {
                    ((VCompuScale)mParent).SetUpperLimit(mOldLimit);
                }
            }
            else if (mParent is VInternalConstr)
            {
                if (mIsLowerLimit == true)
                {
                    ((VInternalConstr)mParent).SetLowerLimit(mOldLimit);
                }
                else
                {
                    ((VInternalConstr)mParent).SetUpperLimit(mOldLimit);
                }
            }
            else if (mParent is VScaleConstr)
            {
                if (mIsLowerLimit == true)
                {
                    ((VScaleConstr)mParent).SetLowerLimit(mOldLimit);
                }
                else
                {
                    ((VScaleConstr)mParent).SetUpperLimit(mOldLimit);
                }
            }
            else
            {
                // Unsupported element types make Undo fail without changes, mirroring Execute.
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            // Example: a null new limit gives Delete, a new limit over no previous one gives New,
            // and replacing an existing limit gives Change. Because only Execute sets mOldLimit,
            // any non-null new limit yields New before Execute.
            if (mNewLimit == null)
            {
                CommandName = "Delete";
            }
            else if (mOldLimit == null)
            {
                CommandName = "New";
            }
            else
            {
                CommandName = "Change";
            }
        }
        public override void InitializeComment()
        {
            Comment = (mIsLowerLimit == true) ? "Lower Limit" : "Upper Limit";
        }
        #endregion
    }
}
