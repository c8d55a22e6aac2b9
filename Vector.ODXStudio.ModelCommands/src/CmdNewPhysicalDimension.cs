/*
 * Adds a caller-supplied physical dimension to a physical dimension collection as a reversible
 * model edit. The constructor stores both references and sets the comment, Execute appends the
 * dimension, and Undo removes that same instance afterwards.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewPhysicalDimension : Command
    {
        #region fields

        readonly VPhysicalDimension mPhysicalDimension;
        readonly VPhysicalDimensionCollection mPhysicalDimensionCollection;
        #endregion
        #region constructor
        public CmdNewPhysicalDimension(VPhysicalDimensionCollection iPhysicalDimensionCollection, VPhysicalDimension iPhysicalDimension,
            ModelCategory impacts)
            : base(iPhysicalDimensionCollection, impacts)
        {
            mPhysicalDimensionCollection = iPhysicalDimensionCollection;
            mPhysicalDimension = iPhysicalDimension;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // Execute returns false and changes nothing when the collection or the dimension is
            // null; on success it adds the dimension once.
            if (mPhysicalDimensionCollection == null)
            return false;

            if (mPhysicalDimension == null)
            return false;

            mPhysicalDimensionCollection.Add(mPhysicalDimension);
            return true;
        }

        public override bool Undo()
        {
            if (mPhysicalDimensionCollection == null)
            return false;

            // Removal uses the reference stored at construction, the same one Execute added.
            mPhysicalDimensionCollection.Remove(mPhysicalDimension);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// The comment text only names the element kind; the verb comes from InitializeCommandName.
        /// </summary>
        public override void InitializeComment()
        {
            Comment = "Physical Dimension";

        }
        #endregion
    }
}
