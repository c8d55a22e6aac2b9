/*
 * Undoable command that replaces either the numerator or the denominator coefficient list of a
 * VCompuRationalCoeffs; the constructor flag selects which. Execute snapshots the chosen list with
 * Clone before overwriting it through CopyDoubles2CompuRationalCoeffs. Undo copies the snapshot
 * back through the same helper. The live list is cleared and refilled value by value rather than
 * replaced by another object.
 */
using System;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDoubleCollection : Command
    {
        private VDoubleCollection mOldDoubleCollection;
        private readonly VDoubleCollection mNewDoubleCollection;
        private readonly VCompuRationalCoeffs mParent;
        /// <summary>
        /// This flag selects the target list for Execute, Undo, the copy helper and the command
        /// name.
        /// </summary>
        private readonly bool mIsNumerator;
        public CmdSetDoubleCollection(VCompuRationalCoeffs iParent, VDoubleCollection iNewDoubleCollection, bool iIsNumerator,ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewDoubleCollection = iNewDoubleCollection;
            this.mIsNumerator = iIsNumerator;
        }
        public override bool Execute()
        {
            // Reset so that a snapshot from an earlier run never survives an Execute that returns
            // false.
            this.mOldDoubleCollection = null;
            if (this.mNewDoubleCollection == null)
                return false;
            if (this.mIsNumerator)
            {
                // Only the numerator must be non-empty. An empty denominator collection is
                // accepted and simply clears the denominator.
                if (this.mNewDoubleCollection.Count() == 0)
                    return false;
                // The clone must be taken before the helper clears the live list, otherwise the
                // snapshot would be empty.
                this.mOldDoubleCollection = this.mParent.CompuNumerator().Clone(this.mParent);
                this.CopyDoubles2CompuRationalCoeffs(this.mNewDoubleCollection);
            }
            else
            {
                this.mOldDoubleCollection = this.mParent.CompuDenominator().Clone(this.mParent);
                this.CopyDoubles2CompuRationalCoeffs(this.mNewDoubleCollection);
            }
            this.InitializeComment();
            return true;
        }
        public override bool Undo()
        {
            this.CopyDoubles2CompuRationalCoeffs(this.mOldDoubleCollection);
            return true;
        }
        public override void InitializeCommandName()
        {
            if (this.mIsNumerator)
                this.CommandName = @"Changing the numerator polynomial coefficients";
            else
                this.CommandName = @"Changing the denominator polynomial coefficients";
        }
        public override void InitializeComment()
        {
            this.Comment = "";
        }

        /// <summary>
        /// Clears the target list, then appends each source value in order, so a null source leaves
        /// the list empty. For example, source [1.0, 0.5] yields exactly [1.0, 0.5] whatever was
        /// there before. Does nothing when the parent is null.
        /// </summary>
        private void CopyDoubles2CompuRationalCoeffs(VDoubleCollection sourceDoubleCollection)
        {
            if (this.mParent == null)
                return;
            if (this.mIsNumerator)
                this.mParent.CompuNumerator().Clear();
            else
                this.mParent.CompuDenominator().Clear();
            if (sourceDoubleCollection != null)
            {
                double tmp;
                foreach (double item2 in sourceDoubleCollection)
                {
                    tmp = (double)item2;
                    if (this.mIsNumerator)
                        this.mParent.CompuNumerator().Add(tmp);
                    else
                        this.mParent.CompuDenominator().Add(tmp);
                }
            }
        }
    }
}
