using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for creating a new stateChart in a stateChart collection
    /// </summary>
    public class CmdNewStateChart : Command
    {
        private readonly VStateChart mStateChart;
        private readonly VStateChartCollection mStateChartCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewStateChart"/> class.
        /// </summary>
        /// <param name="iStateChartCollection">The stateChart collection that will contain the given stateChart.</param>
        /// <param name="iStateChart">The stateChart that should be added to the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewStateChart(VStateChartCollection iStateChartCollection, VStateChart iStateChart, ModelCategory iImpacts)
            : base(iStateChartCollection, iImpacts)
        {
            mStateChartCollection = iStateChartCollection;
            mStateChart = iStateChart;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // A null collection or state chart makes Execute return false and leaves the model
            // unchanged.
            if (mStateChartCollection == null)
            {
                return false;
            }
            if (mStateChart == null)
            {
                return false;
            }
            // Undo removes this same state chart instance, so it must not be replaced in the
            // meantime.
            mStateChartCollection.Add(mStateChart);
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
            // Undo checks only the collection; a null state chart is passed to Remove unchanged.
            mStateChartCollection.Remove(mStateChart);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // Fixed text that does not depend on the state chart, so it is set once in the
            // constructor.
            Comment = "State Chart";
        }
    }
}
