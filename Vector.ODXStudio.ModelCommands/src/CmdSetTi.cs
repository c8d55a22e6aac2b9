/*
 * Sets or clears the TI text of a description-like ODX element as an undoable command. Execute and
 * Undo both go through SetTi. SetTi turns null into empty, takes the first matching type among
 * VDescription, VSd, VText, VVt and VQualified, and returns the value it replaced. It calls
 * ResetTi rather than SetTi for empty input. For a VQualified the TI lives on its description,
 * which is created when missing; mCreatedDesc records this so that Undo can remove it after
 * restoring the TI.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetTi : Command
    {
        private string mOldTi;
        private readonly string mNewTi;
        private readonly VOdxElement mParent;
        /// <summary>
        /// True only when this Execute's SetTi call created the VQualified's description.
        /// </summary>
        private bool mCreatedDesc;

        public CmdSetTi(VOdxElement iParent, string iNewTi, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTi = iNewTi;
        }

        public override bool Execute()
        {
            string oldTi;
            // Cleared so a flag from an earlier run cannot make Undo remove a description this run
            // did not create.
            mCreatedDesc = false;
            // mOldTi is stored only after a successful set, so a failed Execute leaves the
            // previous value in place.
            if (!SetTi(mNewTi, out oldTi))
            {
                return false;
            }

            mOldTi = oldTi;

            InitializeComment();

            return true;
        }

        private bool SetTi(string ti, out string oldTi)
        {
            // Null and empty are treated the same, and both lead to ResetTi below.
            if (String.IsNullOrEmpty(ti))
            {
                ti = String.Empty;
            }
            // The type checks run in order and the first match wins, so a VDescription never
            // reaches the VQualified branch.
            VDescription desc = mParent as VDescription;
            if(desc != null)
            {
                oldTi = desc.GetTi();
                if(String.IsNullOrEmpty(ti))
                {
                    desc.ResetTi();
                }
                else
                {
                    desc.SetTi(ti);
                }
            }
            else
            {
                VSd sd = mParent as VSd;
                if(sd != null)
                {
                    oldTi = sd.GetTi();
                    if (String.IsNullOrEmpty(ti))
                    {
                        sd.ResetTi();
                    }
                    else
                    {
                        sd.SetTi(ti);
                    }
                }
                else
                {
                    VText text = mParent as VText;
                    if (text != null)
                    {
                        oldTi = text.GetTi();
                        if (String.IsNullOrEmpty(ti))
                        {
                            text.ResetTi();
                        }
                        else
                        {
                            text.SetTi(ti);
                        }
                    }
                    else
                    {
                        VVt vt = mParent as VVt;
                        if (vt != null)
                        {
                            oldTi = vt.GetTi();
                            if (String.IsNullOrEmpty(ti))
                            {
                                vt.ResetTi();
                            }
                            else
                            {
                                vt.SetTi(ti);
                            }
                        }
                        else
                        {
                            VQualified qualified = mParent as VQualified;
                            if (qualified != null)
                            {
                                // A qualified element without a description gets a new one first;
                                // Undo removes that description again.
                                if (!qualified.HasDesc())
                                {
                                    // The new description is attached before the TI is read or
                                    // written. The old TI is then whatever the new description
                                    // holds.
                                    VDescription newDesc = ModelHelpers.CreateNewDescription(qualified);
                                    qualified.SetDesc(newDesc);
                                    mCreatedDesc = true;
                                }
                                oldTi = qualified.Desc().GetTi();
                                if (String.IsNullOrEmpty(ti))
                                {
                                    qualified.Desc().ResetTi();
                                }
                                else
                                {
                                    qualified.Desc().SetTi(ti);
                                }
                            }
                            else
                            {
                                // The out parameter must be assigned even on failure, and no TI
                                // has been changed at this point.
                                oldTi = null;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        public override bool Undo()
        {
            string oldTi;
            // The saved TI goes through the same path, so a null or empty saved value calls
            // ResetTi. The value returned here is not used.
            if(!SetTi(mOldTi, out oldTi))
            {
                return false;
            }
            // The TI is restored before the created description is removed. The cast holds because
            // only the VQualified branch sets this flag.
            if (mCreatedDesc)
                ((VQualified)mParent).SetDesc(null);
            return true;
        }

        public override void InitializeCommandName()
        {
            // A VQualified target falls through to the generic name, even though its TI is written
            // on its description.
            if(mParent is VDescription)
            {
                CommandName = "Setting of Description's Text Info";
            }
            else if(mParent is VSd)
            {
                CommandName = "Setting of Sd's Text Info";
            }
            else if (mParent is VText)
            {
                CommandName = "Setting of Text's Text Info";
            }
            else if (mParent is VVt)
            {
                CommandName = "Setting of Vt's Text Info";
            }
            else
            {
                CommandName = "Setting of Text Info";
            }
        }

        public override void InitializeComment()
        {
            // A null old TI concatenates as empty, e.g. "->Hello" when there was no text before.
            Comment = mOldTi + "->" + mNewTi;
        }
    }
}
