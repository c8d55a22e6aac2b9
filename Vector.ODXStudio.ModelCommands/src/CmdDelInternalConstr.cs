using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting the <see cref="VInternalConstr"/> or the PhysicalConstr of a <see cref="VDataObjectProp"/>.
    /// </summary>
    public class CmdDelInternalConstr : Command
    {
        #region Members

        /// <summary>
        /// To store the deleted <see cref="VInternalConstr"/> 
        /// </summary>
        private VInternalConstr mInternalConstr;

        /// <summary>
        /// True, if the PhysicalConstr should be deleted. False, if an InternalConstr should be deleted.
        /// </summary>
        private readonly bool mIsPhysicalConstr;

        /// <summary>
        /// The DataObjectProp where the InternalConstr or PhysicalConstr should be deleted.
        /// </summary>
        private readonly VDataObjectProp mParent;

        #endregion Members

        #region Construction / Destruction




        /// <summary>
        /// CmdDelInternalConstr constructor.
        /// </summary>
        /// <param name="iParent">The <see cref="VDataObjectProp"/> from which to delete an <see cref="VInternalConstr"/>.</param>
        /// <param name="iImpacts">The affected document categories.</param>
        /// <param name="iIsPhysicalConstr">True, if the PhysicalConstr should be deleted. False, if an InternalConstr should be deleted.</param>
        public CmdDelInternalConstr(VDataObjectProp iParent, bool iIsPhysicalConstr, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            // One field is used for both constraint kinds; this flag alone decides which setter
            // Execute and Undo call.
            mIsPhysicalConstr = iIsPhysicalConstr;

            InitializeComment();
        }

        #endregion Constructions / Destruction

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            if (mIsPhysicalConstr)
            {
                // Returning false when the constraint is absent keeps mInternalConstr from being
                // overwritten with nothing to restore.
                if (!mParent.HasPhysConstr())
                {
                    return false;
                }

                // Store old phys. constr.
                mInternalConstr = mParent.GetPhysConstr();
                // The constraint is cleared only after it has been stored, so Undo can put the
                // same object back.
                mParent.SetPhysConstr(null);
            }
            else
            {
                if (!mParent.HasInternalConstr())
                {
                    return false;
                }

                // Store old internal constr
                mInternalConstr = mParent.GetInternalConstr();
                mParent.SetInternalConstr(null);
            }

            return true;
        }




        /// <summary>
        /// Undo the command execution.
        /// </summary>
        /// <returns>True, if successful.</returns>
        public override bool Undo()
        {
            // There is no null check on mParent here, and before Execute has run this writes a
            // null constraint.
            if (mIsPhysicalConstr)
            {
                mParent.SetPhysConstr(mInternalConstr);
            }
            else
            {
                mParent.SetInternalConstr(mInternalConstr);
            }

            return true;
        }




        /// <summary>
        /// Regenerate Command Name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }




        /// <summary>
        /// Regenerate Comment.
        /// </summary>
        public override void InitializeComment()
        {
            // The parent's name goes into the text, for example "DataObjectProp's 'X'
            // PhysicalConstr".
            Comment = "DataObjectProp's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            Comment += mIsPhysicalConstr ? "PhysicalConstr" : "InternalConstr";
        }

        #endregion Methods
    }
}
