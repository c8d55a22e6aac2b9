using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting a stateChart from a stateChart collection
    /// </summary>
    public class CmdDelStateChart : Command
    {
        /// <summary>
        /// Kept as VQualified so a mixed selection can be passed in; only VStateChart entries take
        /// part.
        /// </summary>
        private readonly List<VQualified> mStateChartList;
        private readonly VStateChartCollection mStateChartCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelStateChart"/> class.
        /// </summary>
        /// <param name="iStateChartCollection">The stateChart collection that contains the stateChart.</param>
        /// <param name="iStateChart">The stateChart that should be delete from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelStateChart(VStateChartCollection iStateChartCollection, VStateChart iStateChart, ModelCategory iImpacts)
            : base(iStateChartCollection, iImpacts)
        {
            mStateChartCollection = iStateChartCollection;
            mStateChartList = new List<VQualified>();
            mStateChartList.Add(iStateChart);
            InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelStateChart"/> class.
        /// </summary>
        /// <param name="iStateChartCollection">The stateChart collection that contains the stateChartes.</param>
        /// <param name="iStateChartList">The list of stateChart that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelStateChart(VStateChartCollection iStateChartCollection, List<VQualified> iStateChartList, ModelCategory iImpacts)
            : base(iStateChartCollection, iImpacts)
        {
            mStateChartCollection = iStateChartCollection;
            // The caller's list is kept by reference, so later edits to it change what is deleted
            // and restored.
            mStateChartList = iStateChartList;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mStateChartCollection == null)
            {
                return false;
            }
            if (mStateChartList == null)
            {
                return false;
            }

            // Non-state-chart and null entries are skipped, and Execute still returns true.
            for (int i = 0; i < mStateChartList.Count; i++)
            {
                VStateChart s = mStateChartList[i] as VStateChart;
                if (s != null)
                {
                    mStateChartCollection.Remove(s);
                }
            }
            
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mStateChartCollection == null)
            {
                return false;
            }
            if (mStateChartList == null)
            {
                return false;
            }

            // Restoring runs in reverse order but appends with Add, so state charts come back at
            // the end of the collection, not at their former positions.
            for (int i = mStateChartList.Count - 1; i >= 0; i--)
            {
                VStateChart s = mStateChartList[i] as VStateChart;
                if (s != null)
                {
                    mStateChartCollection.Add(s);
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
            // A null or empty list leaves the comment unchanged. One item gives "StateChart 'x'";
            // several give "StateChartes 'a', 'b'".
            if ((mStateChartList != null) && (mStateChartList.Count > 0))
            {
                if (mStateChartList.Count == 1)
                {
                    Comment = "StateChart '" + ModelHelpers.GetLongShortName(mStateChartList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mStateChartList.Count; i++)
                    {
                        // An empty Comment marks the first item, which takes the plural prefix;
                        // later items are appended after a comma.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "StateChartes '" + ModelHelpers.GetLongShortName(mStateChartList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mStateChartList[i]) + "'";
                        }
                    }
                }
            }
        }
    }
}
