using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for moving a filter in a filter collection
    /// </summary>
    public class CmdMoveFilter : Command
    {
        /// <summary>
        /// Undo runs the opposite move, so a move that succeeded is reversed by a single swap with
        /// the same neighbour.
        /// </summary>
        private readonly bool mMoveUp;
        private readonly VFilter mFilter;
        private readonly VFilterCollection mFilterCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdMoveFilter"/> class.
        /// </summary>
        /// <param name="iFilterCollection">The filter collection that contains the filter.</param>
        /// <param name="iFilter">The filter that should be moved.</param>
        /// <param name="iMoveUp">if set to <c>true</c> [move up].</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdMoveFilter(VFilterCollection iFilterCollection, VFilter iFilter, bool iMoveUp, ModelCategory iImpacts)
            : base(iFilterCollection, iImpacts)
        {
            mFilterCollection = iFilterCollection;
            mFilter = iFilter;
            mMoveUp = iMoveUp;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // Returns false without changing anything when the filter is already at the edge in
            // the requested direction.
            if (!mMoveUp)
            {
                return MoveDown();
            }
            else
            {
                return MoveUp();
            }
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (!mMoveUp)
            {
                return MoveUp();
            }
            else
            {
                return MoveDown();
            }
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = mMoveUp ? "Move Up" : "Move Down";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            Comment = "Filter";
        }

        /// <summary>
        /// Moves the filter up
        /// </summary>
        /// <returns>
        /// 	<c>True</c> on success, otherwise <c>false</c>
        /// </returns>
        private bool MoveUp()
        {
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilter == null)
            {
                return false;
            }

            int index = mFilterCollection.IndexOf(mFilter);
            // Index 0 is already the top and -1 means the filter is not in the collection; in both
            // cases nothing is swapped.
            if (index <= 0)
            {
                return false;
            }

            // The neighbour is read before either slot is written, because the first write
            // overwrites it.
            VFilter prevFilter = mFilterCollection[index - 1];

            mFilterCollection[index - 1] = mFilter;
            mFilterCollection[index] = prevFilter;
            return true;
        }

        /// <summary>
        /// Moves the filter down
        /// </summary>
        /// <returns>
        /// 	<c>True</c> on success, otherwise <c>false</c>
        /// </returns>
        private bool MoveDown()
        {
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilter == null)
            {
                return false;
            }

            int index = mFilterCollection.IndexOf(mFilter);
            // The last valid index for a move down is Count - 2. Example: with 4 filters, indexes
            // 0 to 2 can move down and index 3 cannot.
            if ((index < 0) || (index > mFilterCollection.Count() - 2))
            {
                return false;
            }

            VFilter nextFilter = mFilterCollection[index + 1];

            // Both slots are written through the indexer, so no element is removed and the
            // collection keeps its count.
            mFilterCollection[index] = nextFilter;
            mFilterCollection[index + 1] = mFilter;
            return true;
        }
    }
}
