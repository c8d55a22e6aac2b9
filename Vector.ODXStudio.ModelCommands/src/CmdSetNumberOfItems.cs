using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the MinNumberOfItems property of an EndOfPduField element
    /// </summary>
    public class CmdSetNumberOfItems : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VEndOfPduField mParent;
        /// <summary>
        /// The MinNumberOfItems property before
        /// </summary>
        private uint mOldValue;
        /// <summary>
        /// The MinNumberOfItems property after
        /// </summary>
        private readonly uint mNewValue;
        /// <summary>
        /// the new IsEmptyValue property
        /// </summary>
        private readonly bool mNewEmptyValue;
        /// <summary>
        /// the IsEmptyValue property before
        /// </summary>
        private bool mOldEmptyValue;
        /// <summary>
        /// flag showing whether the new value is minNumberOfItem or MaxNumberOfItem
        /// </summary>
        private readonly bool mIsMinNumberOfItems;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetNumberOfItems"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewValue">The new MinNumberOfItems property</param>
        /// <param name="iIsMinNumberOfItems">Flag showing whether the new value is minNumberOfItem or MaxNumberOfItem</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetNumberOfItems(VEndOfPduField iParent, uint iNewValue,bool iIsMinNumberOfItems, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewValue;
            // The same command handles either bound; this flag decides whether Min or Max is read,
            // written and named.
            mIsMinNumberOfItems = iIsMinNumberOfItems;
            // This constructor sets a value; the two-argument constructor clears the chosen bound.
            mNewEmptyValue = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetNumberOfItems"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iIsMinNumberOfItems">Flag showing whether the new value is minNumberOfItem or MaxNumberOfItem</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetNumberOfItems(VEndOfPduField iParent, bool iIsMinNumberOfItems, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mIsMinNumberOfItems = iIsMinNumberOfItems;
            // mNewValue stays 0 when clearing; Execute calls Reset rather than Set.
            mNewEmptyValue = true;
        }

        /// <summary>
        /// Executes the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Only the chosen bound is read and changed; the other bound is never touched.
            if (mIsMinNumberOfItems)
            {
                // Presence is stored separately because a uint has no "unset" value; Undo needs it
                // to reset rather than write the leftover number.
                mOldEmptyValue = !mParent.HasMinNumberOfItems();
                mOldValue = mParent.GetMinNumberOfItems();
                if (!mNewEmptyValue)
                {
                    mParent.SetMinNumberOfItems(mNewValue);
                }
                else
                {
                    mParent.ResetMinNumberOfItems();
                }
            }
            else
            {
                mOldEmptyValue = !mParent.HasMaxNumberOfItems();
                // Read even when unset; only used when mOldEmptyValue is false.
                mOldValue = mParent.GetMaxNumberOfItems();
                if (!mNewEmptyValue)
                {
                    mParent.SetMaxNumberOfItems(mNewValue);
                }
                else
                {
                    mParent.ResetMaxNumberOfItems();
                }
            }
            InitializeComment();
            return true;
        }

        /// <summary>
        /// Reverts the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Undo()
        {
            // Undo must take the same branch as Execute, so it tests mIsMinNumberOfItems again.
            if (mIsMinNumberOfItems)
            {
                if (!mOldEmptyValue)
                {
                    mParent.SetMinNumberOfItems(mOldValue);
                }
                else
                {
                    mParent.ResetMinNumberOfItems();
                }
            }
            else
            {
                if (!mOldEmptyValue)
                {
                    mParent.SetMaxNumberOfItems(mOldValue);
                }
                else
                {
                    mParent.ResetMaxNumberOfItems();
                }
            }
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // "New" wins when both the old and the new value are empty, so clearing an unset bound
            // is named "New" with a Comment of "0".
            if (mOldEmptyValue)
            {
                CommandName = "New";
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }
            CommandName += " EndOfPduField's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            // For example "Set EndOfPduField's 'F1' MaxNumberOfItems".
            CommandName += mIsMinNumberOfItems ? "MinNumberOfItems" : "MaxNumberOfItems";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // The name is rebuilt here because it depends on mOldEmptyValue, which is known only
            // after Execute.
            InitializeCommandName();
            if (mOldEmptyValue)
            {
                Comment = mNewValue.ToString();
            }
            else if (mNewEmptyValue)
            {
                Comment = mOldValue.ToString();
            }
            else
            {
                // For example, changing from 1 to 5 gives "1 -> 5".
                Comment = mOldValue
                        + " -> " + mNewValue;
            }
        }
    }
}
