/*
 * Adds a caller-supplied physical vehicle link to a physical vehicle link collection as a
 * reversible model edit, with Execute appending it and Undo removing the same instance.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewPhysicalVehicleLink : Command
    {
        #region fields

        readonly VPhysicalVehicleLink mPhysicalVehicleLink;
        readonly VPhysicalVehicleLinkCollection mPhysicalVehicleLinkCollection;
        #endregion
        #region constructor
        /// <summary>
        /// The collection and impacted category go to the base constructor; InitializeComment runs
        /// here so the comment text exists before Execute is ever called.
        /// </summary>
        public CmdNewPhysicalVehicleLink(VPhysicalVehicleLinkCollection iPhysicalVehicleLinkCollection, VPhysicalVehicleLink iPhysicalVehicleLink,
            ModelCategory impacts)
            : base(iPhysicalVehicleLinkCollection, impacts)
        {
            mPhysicalVehicleLinkCollection = iPhysicalVehicleLinkCollection;
            mPhysicalVehicleLink = iPhysicalVehicleLink;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            if (mPhysicalVehicleLinkCollection == null)
            return false;

            if (mPhysicalVehicleLink == null)
            return false;

            mPhysicalVehicleLinkCollection.Add(mPhysicalVehicleLink);
            return true;
        }

        /// <summary>
        /// Undo checks only the collection and reports true once Remove has been called, whatever
        /// Remove finds.
        /// </summary>
        public override bool Undo()
        {
            if (mPhysicalVehicleLinkCollection == null)
            return false;

            mPhysicalVehicleLinkCollection.Remove(mPhysicalVehicleLink);

            return true;
        }

        public override void InitializeCommandName()
        {
            // The verb "New" is shared by the creation commands; the comment carries the element
            // kind.
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Physical Vehicle Link";

        }
        #endregion
    }
}
