/*
 * Undoable edit commands that change single parts of model elements. Each class derives from
 * Command. Execute records the current state and then applies the change; Undo puts the recorded
 * state back; InitializeCommandName and InitializeComment build the display text. Three shapes
 * recur: setters for one optional child, where null means absent and the old child is kept for
 * Undo; wholesale replacement of a collection's contents; and add or remove on a collection. Undo
 * depends on state that only Execute records, and several commands build their display text after
 * Execute, once both the old and new states are known.
 */
using System;
using System.Globalization;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region General Commands

    /// <summary>
    /// Sets, replaces or clears the Vt text child of a VCompuConst, VCompuDefaultValue or
    /// VCompuInverseValue. If a Vt exists, null new content deletes it. Any other parent type makes
    /// Execute and Undo return false.
    /// </summary>
    public class CmdSetVt : Command
    {
        /// <summary>
        /// Snapshot of the Vt as it was before Execute. It stays null when the parent had no Vt,
        /// and Undo relies on that to remove the Vt that Execute created.
        /// </summary>
        private VVt mOldVt = null;
        private readonly string mNewVtContent;
        private readonly VOdxElement mParent;

        /// <summary>
        /// InitializeComment runs here, before Execute has recorded anything. mOldVt is still null,
        /// so the text first reads "New ..." with the new content as comment. Execute rebuilds it
        /// once the old state is known.
        /// </summary>
        public CmdSetVt(VOdxElement iParent, string iNewVtContent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewVtContent = iNewVtContent;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Cleared on every run so that a repeated Execute (redo) records the parent's current
            // state instead of keeping a snapshot from an earlier run.
            mOldVt = null;

            //all 3 have similar behaivor except for NEW
            if (mParent is VCompuConst)
            {
                // The three type branches repeat the same steps, each on that concrete type's own
                // HasVt, GetVt and SetVt.
                VCompuConst lNewParent = (VCompuConst)mParent;
                // An existing Vt is cloned into mOldVt before anything changes. The non-null path
                // below edits that same live Vt in place through SetBaseMember, so a plain
                // reference would show the new text and Undo could not bring back the old one.
                if (lNewParent.HasVt())
                {
                    //HINT: in case of Update
                    mOldVt = lNewParent.GetVt().Clone(lNewParent);
                    if (mNewVtContent == null)
                    {
                        // Null content on an existing Vt removes it. With mOldVt set and
                        // mNewVtContent null, the name becomes "Delete ...".
                        lNewParent.SetVt(null);
                    }
                    else
                    {
                        lNewParent.GetVt().SetBaseMember(mNewVtContent);
                    }
                }
                else
                {
                    //HINT: in case of NEW
                    VVt lNewVtGenerated = VOdxFactory.Instance().MakeVt(mParent, VOdxTagEnum.eVT);
                    // The new Vt is made by the factory with the parent and the eVT tag, and it
                    // gets its content before it is attached to the parent.
                    lNewVtGenerated.SetBaseMember(mNewVtContent);
                    lNewParent.SetVt(lNewVtGenerated);
                }
            }
            else if (mParent is VCompuDefaultValue)
            {
                VCompuDefaultValue lNewParent = (VCompuDefaultValue)mParent;
                if (lNewParent.HasVt())
                {
                    //HINT: in case of Update
                    mOldVt = lNewParent.GetVt().Clone(lNewParent);
                    if (mNewVtContent == null)
                    {
                        lNewParent.SetVt(null);
                    }
                    else
                    {
                        lNewParent.GetVt().SetBaseMember(mNewVtContent);
                    }
                }
                else
                {
                    //HINT: in case of NEW
                    VVt lNewVtGenerated = VOdxFactory.Instance().MakeVt(mParent, VOdxTagEnum.eVT);
                    lNewVtGenerated.SetBaseMember(mNewVtContent);
                    lNewParent.SetVt(lNewVtGenerated);
                }
            }
            else if (mParent is VCompuInverseValue)
            {
                VCompuInverseValue lNewParent = (VCompuInverseValue)mParent;
                if (lNewParent.HasVt())
                {
                    //HINT: in case of Update
                    mOldVt = lNewParent.GetVt().Clone(lNewParent);
                    if (mNewVtContent == null)
                    {
                        lNewParent.SetVt(null);
                    }
                    else
                    {
                        lNewParent.GetVt().SetBaseMember(mNewVtContent);
                    }
                }
                else
                {
                    //HINT: in case of NEW
                    VVt lNewVtGenerated = VOdxFactory.Instance().MakeVt(mParent, VOdxTagEnum.eVT);
                    lNewVtGenerated.SetBaseMember(mNewVtContent);
                    lNewParent.SetVt(lNewVtGenerated);
                }
            }
            else
            {
                // Debug.Fail only acts in debug builds. In every build the command returns false
                // and the model stays unchanged.
                System.Diagnostics.Debug.Fail("Problem: Wrong type of parent");
                return false;
            }

            // Rebuilt now that mOldVt is known. For example, an existing Vt "on" changed to "off"
            // gives "Change CompuConst's Vt content " with the comment "on -> off".
            InitializeComment();
            return true;
        }

        /// <summary>
        /// One SetVt(mOldVt) covers all cases. After a NEW, mOldVt is null, so the generated Vt is
        /// removed. After an update or delete, the clone taken in Execute becomes the parent's Vt
        /// again.
        /// </summary>
        public override bool Undo()
        {
            if (mParent == null)
            {
                return false;
            }

            if (mParent is VCompuConst)
            {
                VCompuConst lParent = (VCompuConst)mParent;
                lParent.SetVt(mOldVt);
            }
            else if (mParent is VCompuDefaultValue)
            {
                VCompuDefaultValue lParent = (VCompuDefaultValue)mParent;
                lParent.SetVt(mOldVt);
            }
            else if (mParent is VCompuInverseValue)
            {
                VCompuInverseValue lParent = (VCompuInverseValue)mParent;
                lParent.SetVt(mOldVt);
            }
            else
            {
                System.Diagnostics.Debug.Fail("Problem: Wrong type of parent");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The action word comes from the recorded state. No old Vt gives "New", a null new content
        /// gives "Delete", and anything else gives "Change". The type suffix keeps a trailing
        /// space, and a parent of any other type gets no suffix.
        /// </summary>
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldVt == null)
            {
                CommandName = "New ";
            }
            else if (mNewVtContent == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Change ";
            }

            if (mParent != null)
            {
                if (mParent is VCompuConst)
                {
                    CommandName += "CompuConst's Vt content ";
                }
                else if (mParent is VCompuDefaultValue)
                {
                    CommandName += "CompuDefaultValue's Vt content ";
                }
                else if (mParent is VCompuInverseValue)
                {
                    CommandName += "CompuInverseValue's Vt content ";
                }
            }
        }

        /// <summary>
        /// Calls InitializeCommandName first, so a single call refreshes both texts. The comment
        /// shows the new content, the old content, or "old -&gt; new", matching the New, Delete and
        /// Change names.
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();

            //2. comment
            if (mOldVt == null)
            {
                Comment = mNewVtContent;
            }
            else if (mNewVtContent == null)
            {
                Comment = mOldVt.GetBaseMember();
            }
            else
            {
                Comment = mOldVt.GetBaseMember() + " -> " + mNewVtContent;
            }
        }
    }

    /// <summary>
    /// Replaces the whole contents of a VWriteDiagCommConnector's write-param value collection with
    /// the items of a given collection. Undo copies the items back from a clone taken in Execute.
    /// </summary>
    public class CmdSetWriteParamValueCollection : Command
    {
        private VWriteParamValueCollection mOldWriteParamValueCollection;
        private readonly VWriteParamValueCollection mNewWriteParamValueCollection;
        private readonly VWriteDiagCommConnector mParent;

        public CmdSetWriteParamValueCollection(VWriteDiagCommConnector iParent, VWriteParamValueCollection iNewWriteParamValueCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewWriteParamValueCollection = iNewWriteParamValueCollection;
        }

        public override bool Execute()
        {
            // The live collection is cloned rather than referenced. The copy below empties that
            // live collection, so a plain reference would end up holding the new items, not the
            // old ones.
            mOldWriteParamValueCollection = mParent.WriteParamValueCollection().Clone(mParent);

            this.CopyWriteParamValues2WriteDiagCommConnector(mNewWriteParamValueCollection);

            // The texts here are fixed: the name is constant and the comment is always empty.
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            this.CopyWriteParamValues2WriteDiagCommConnector(mOldWriteParamValueCollection);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Write Param Values' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        /// <summary>
        /// Empties the connector's collection and then appends the source items in order. For
        /// example, live [a,b,c] with source [x,y] removes index 0 three times and leaves [x,y]. A
        /// null source leaves the collection empty.
        /// </summary>
        private void CopyWriteParamValues2WriteDiagCommConnector(VWriteParamValueCollection sourceWriteParamValueCollection)
        {
            // The accessor is called again on each pass and the first item is removed until Count
            // reaches 0.
            while (mParent.WriteParamValueCollection().Count() > 0)
            {
                mParent.WriteParamValueCollection().RemoveAt(0);
            }

            if (sourceWriteParamValueCollection != null)
            {
                foreach (VWriteParamValue lWriteParamValue in sourceWriteParamValueCollection)
                {
                    mParent.WriteParamValueCollection().Add(lWriteParamValue);
                }
            }
        }
    }

    /// <summary>
    /// Sets or removes a unit's optional Offset-Si-To-Unit value. Each side is held as a value plus
    /// a reset flag, where true means the offset is absent.
    /// </summary>
    public class CmdSetOffsetSiToUnit : Command
    {
        private double mOldOffsetSiToUnit;
        /// <summary>
        /// True when the unit had no offset before Execute. In that case mOldOffsetSiToUnit keeps
        /// its default 0 and Undo does not use it.
        /// </summary>
        private bool mOldResetOffsetSiToUnit;
        private readonly double mNewOffsetSiToUnit;
        private readonly bool mNewResetOffsetSiToUnit;
        private readonly VUnit mParent;

        /// <summary>
        /// Removal constructor: Execute will reset the offset. mNewOffsetSiToUnit keeps its default
        /// 0. Neither constructor calls InitializeComment, so this class sets CommandName and
        /// Comment only during Execute.
        /// </summary>
        public CmdSetOffsetSiToUnit(VUnit iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewResetOffsetSiToUnit = true;
        }

        /// <summary>
        /// Set constructor: Execute will store iNewOffsetSiToUnit as the unit's offset.
        /// </summary>
        public CmdSetOffsetSiToUnit(VUnit iParent, double iNewOffsetSiToUnit, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewOffsetSiToUnit = iNewOffsetSiToUnit;
            mNewResetOffsetSiToUnit = false;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Records presence first and reads the value only when it exists, so a unit without an
            // offset is never asked for its value.
            if (mParent.HasOffsetSiToUnit() == true)
            {
                mOldResetOffsetSiToUnit = false;
                mOldOffsetSiToUnit = mParent.GetOffsetSiToUnit();
            }
            else
            {
                mOldResetOffsetSiToUnit = true;
            }

            // Applies the requested state: removal for the reset constructor, otherwise the given
            // value.
            if (mNewResetOffsetSiToUnit == true)
            {
                mParent.ResetOffsetSiToUnit();
            }
            else
            {
                mParent.SetOffsetSiToUnit(mNewOffsetSiToUnit);
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mParent == null)
            {
                return false;
            }

            // Goes back to the recorded state. A unit that had no offset loses it again; otherwise
            // the old value is written back.
            if (mOldResetOffsetSiToUnit == true)
            {
                mParent.ResetOffsetSiToUnit();
            }
            else
            {
                mParent.SetOffsetSiToUnit(mOldOffsetSiToUnit);
            }

            return true;
        }

        /// <summary>
        /// A formerly absent offset is checked first, so it gives "New" whatever is requested. For
        /// example, a unit whose long/short name is "U", changed from 1.5 to 2, gives "Setting of
        /// unit's 'U' Offset-Si-To-Unit".
        /// </summary>
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldResetOffsetSiToUnit == true)
            {
                CommandName = "New of unit's ";
                CommandName += "'" + ModelHelpers.GetLongShortName(mParent) + "' ";
                CommandName += "Offset-Si-To-Unit";
            }
            else if (mNewResetOffsetSiToUnit == true)
            {
                CommandName = "Deletion of unit's ";
                CommandName += "'" + ModelHelpers.GetLongShortName(mParent) + "' ";
                CommandName += "Offset-Si-To-Unit";
            }
            else
            {
                CommandName = "Setting of unit's ";
                CommandName += "'" + ModelHelpers.GetLongShortName(mParent) + "' ";
                CommandName += "Offset-Si-To-Unit";
            }
        }

        public override void InitializeComment()
        {
            // Refreshes the name first, then picks the comment with the same branch order as the
            // name.
            InitializeCommandName();

            //2. comment
            if (mOldResetOffsetSiToUnit == true)
            {
                // InvariantCulture always writes '.' as the decimal separator whatever the user's
                // locale, so 1.5 stays "1.5". A change from 1.5 to 2 gives "1.5->2" in the last
                // branch, with no spaces around the arrow.
                this.Comment = this.mNewOffsetSiToUnit.ToString(CultureInfo.InvariantCulture);
            }
            else if (mNewResetOffsetSiToUnit == true)
            {
                this.Comment = this.mOldOffsetSiToUnit.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                this.Comment = this.mOldOffsetSiToUnit.ToString(CultureInfo.InvariantCulture) + "->" +
                    this.mNewOffsetSiToUnit.ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Removes one or more VParentRef items from a VParentRefCollection. Undo adds them back.
    /// </summary>
    public class CmdDelParentRef : Command
    {
        /// <summary>
        /// Typed as VOdxElement, so entries of any element type can be held, but Execute and Undo
        /// act only on those that are VParentRef.
        /// </summary>
        private readonly System.Collections.Generic.List<VOdxElement> mParentRefList;
        private readonly VParentRefCollection mParentRefCollection;

        public CmdDelParentRef(VParentRefCollection iParentRefCollection, VParentRef iParentRef, ModelCategory iImpacts)
            : base(iParentRefCollection, iImpacts)
        {
            mParentRefCollection = iParentRefCollection;
            mParentRefList = new System.Collections.Generic.List<VOdxElement>();
            mParentRefList.Add(iParentRef);
            // The comment depends only on the constructor arguments, so it is set here and not in
            // Execute.
            InitializeComment();
        }

        public CmdDelParentRef(VParentRefCollection iParentRefCollection, System.Collections.Generic.List<VOdxElement> iParentRefList, ModelCategory iImpacts)
            : base(iParentRefCollection, iImpacts)
        {
            mParentRefCollection = iParentRefCollection;
            // Holds the caller's list object itself. Any later change the caller makes to that
            // list changes what Execute and Undo act on.
            mParentRefList = iParentRefList;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParentRefCollection == null)
            {
                return false;
            }

            if (mParentRefList == null)
            {
                return false;
            }

            for (int i = 0; i < mParentRefList.Count; i++)
            {
                // For a null entry or a non-VParentRef entry, the "as" cast gives null, so that
                // entry is skipped.
                VParentRef lParentRef = mParentRefList[i] as VParentRef;
                if (lParentRef != null)
                {
                    mParentRefCollection.Remove(lParentRef);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParentRefCollection == null)
            {
                return false;
            }

            if (mParentRefList == null)
            {
                return false;
            }

            // Walks the list from last to first, the mirror of Execute's order, adding back the
            // same VParentRef entries it removed.
            for (int i = mParentRefList.Count - 1; i >= 0; i--)
            {
                VParentRef lParentRef = mParentRefList[i] as VParentRef;

                if (lParentRef != null)
                {
                    mParentRefCollection.Add(lParentRef);
                }
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // With a null or empty list, Comment is left as it was.
            if (mParentRefList != null && mParentRefList.Count > 0)
            {
                Comment = "ParentRef(s)";
            }
        }
    }

    /// <summary>
    /// Adds one VParentRef to a VParentRefCollection. Undo removes the same object again.
    /// </summary>
    public class CmdNewParentRef : Command
    {
        private readonly VParentRef mParentRef;
        private readonly VParentRefCollection mParentRefCollection;

        public CmdNewParentRef(VParentRefCollection iParentRefCollection, VParentRef iParentRef, ModelCategory impacts)
            : base(iParentRefCollection, impacts)
        {
            mParentRefCollection = iParentRefCollection;
            mParentRef = iParentRef;
            InitializeComment();
        }

        /// <summary>
        /// Returns false without changing the collection when either the collection or the
        /// reference is null.
        /// </summary>
        public override bool Execute()
        {
            if (mParentRefCollection == null)
            {
                return false;
            }
            if (mParentRef == null)
            {
                return false;
            }

            mParentRefCollection.Add(mParentRef);
            return true;
        }

        public override bool Undo()
        {
            if (mParentRefCollection == null)
            {
                return false;
            }

            mParentRefCollection.Remove(mParentRef);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "ParentRef";
        }
    }

    /// <summary>
    /// Sets, replaces or clears a VSecurity's Fw-Signature child object. A null new signature
    /// removes it.
    /// </summary>
    public class CmdSetFwSignature : Command
    {
        private VFwSignature mOldFwSignature = null;
        private readonly VFwSignature mNewFwSignature;
        private readonly VSecurity mParent;

        public CmdSetFwSignature(VSecurity iParent, VFwSignature iNewFwSignature, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFwSignature = iNewFwSignature;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The current object is kept by reference, not cloned. Execute swaps in another child
            // rather than editing this one, and Undo puts this object back.
            mOldFwSignature = mParent.GetFwSignature();
            mParent.SetFwSignature(mNewFwSignature);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            //HINT: mOldFwSignature could be null
            mParent.SetFwSignature(mOldFwSignature);

            return true;

        }
        /// <summary>
        /// Built from the recorded pair. No old signature gives "New", a null new one gives
        /// "Delete", and otherwise "Set", followed by the fixed suffix.
        /// </summary>
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldFwSignature == null)
            {
                CommandName = "New ";
            }
            else if (mNewFwSignature == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }
            CommandName += "Security's Fw-Signature";
        }

        /// <summary>
        /// Each side shows as "base (type)", for example "A (T1) -&gt; B (T2)" for a replacement.
        /// The element's GetType result is cast to uint, so it is the model's own type value and
        /// not System.Object.GetType, and VEnumMapper turns it into text. When both sides are null,
        /// Comment is left unchanged.
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();

            //2.comment
            if (mOldFwSignature != null && mNewFwSignature != null)
            {
                //Update of BaseData
                Comment = mOldFwSignature.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldFwSignature.GetType()) + ")";
                Comment += " -> ";
                Comment += mNewFwSignature.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewFwSignature.GetType()) + ")";
            }
            else if (mNewFwSignature != null)
            {
                //when it comes to NEW
                Comment = mNewFwSignature.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewFwSignature.GetType()) + ")";
            }
            else if (mOldFwSignature != null)
            {
                //when it comes to Delete
                Comment = mOldFwSignature.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldFwSignature.GetType()) + ")";
            }
        }
    }

    /// <summary>
    /// Sets, replaces or clears a VSecurity's Validity-For child, following the same pattern as the
    /// Fw-Signature command.
    /// </summary>
    public class CmdSetValidityFor : Command
    {
        private VValidityFor mOldValidityFor = null;
        private readonly VValidityFor mNewValidityFor;
        private readonly VSecurity mParent;

        public CmdSetValidityFor(VSecurity iParent, VValidityFor iNewValidityFor, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValidityFor = iNewValidityFor;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The object is held by reference, so Undo can put back the exact previous child, or
            // null if there was none.
            mOldValidityFor = mParent.GetValidityFor();
            mParent.SetValidityFor(mNewValidityFor);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            //HINT: mOldValidityFor could be null
            mParent.SetValidityFor(mOldValidityFor);

            return true;

        }
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldValidityFor == null)
            {
                CommandName = "New ";
            }
            else if (mNewValidityFor == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }
            CommandName += "Security's Validity For";
        }

        /// <summary>
        /// Same "base (type)" format, with an " -&gt; " between old and new for a replacement, and
        /// a single side for New or Delete.
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();

            //2.comment
            if (mOldValidityFor != null && mNewValidityFor != null)
            {
                //Update of BaseData
                Comment = mOldValidityFor.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldValidityFor.GetType()) + ")";
                Comment += " -> ";
                Comment += mNewValidityFor.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewValidityFor.GetType()) + ")";
            }
            else if (mNewValidityFor != null)
            {
                //when it comes to NEW
                Comment = mNewValidityFor.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewValidityFor.GetType()) + ")";
            }
            else if (mOldValidityFor != null)
            {
                //when it comes to Delete
                Comment = mOldValidityFor.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldValidityFor.GetType()) + ")";
            }
        }
    }

    /// <summary>
    /// Sets, replaces or clears the Checksum-Result child of a VChecksum, holding the old object by
    /// reference as the other setters do.
    /// </summary>
    public class CmdSetChecksumResult : Command
    {
        private VChecksumResult mOldChecksumResult = null;
        private readonly VChecksumResult mNewChecksumResult;
        private readonly VChecksum mParent;

        public CmdSetChecksumResult(VChecksum iParent, VChecksumResult iNewChecksumResult, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewChecksumResult = iNewChecksumResult;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The previous child, possibly null, is recorded before the new one is set. Undo then
            // writes it back as it is.
            mOldChecksumResult = mParent.GetChecksumResult();
            mParent.SetChecksumResult(mNewChecksumResult);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            //HINT: mOldChecksumResult could be null
            mParent.SetChecksumResult(mOldChecksumResult);

            return true;

        }
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldChecksumResult == null)
            {
                CommandName = "New ";
            }
            else if (mNewChecksumResult == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }
            CommandName += "Checksum's Checksum Result";
        }

        /// <summary>
        /// Unlike the sibling setters, this method assigns only Comment. CommandName is built only
        /// when InitializeCommandName is called on its own.
        /// </summary>
        public override void InitializeComment()
        {
            //2.comment
            if (mOldChecksumResult != null && mNewChecksumResult != null)
            {
                //Update of BaseData
                Comment = mOldChecksumResult.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldChecksumResult.GetType()) + ")";
                Comment += " -> ";
                Comment += mNewChecksumResult.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewChecksumResult.GetType()) + ")";
            }
            else if (mNewChecksumResult != null)
            {
                //when it comes to NEW
                Comment = mNewChecksumResult.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewChecksumResult.GetType()) + ")";
            }
            else if (mOldChecksumResult != null)
            {
                //when it comes to Delete
                Comment = mOldChecksumResult.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldChecksumResult.GetType()) + ")";
            }
        }
    }

    /// <summary>
    /// Sets, replaces or clears a VSecurity's Fw-Checksum child, following the same pattern as the
    /// Fw-Signature command.
    /// </summary>
    public class CmdSetFwChecksum : Command
    {
        private VFwChecksum mOldFwChecksum = null;
        private readonly VFwChecksum mNewFwChecksum;
        private readonly VSecurity mParent;

        public CmdSetFwChecksum(VSecurity iParent, VFwChecksum iNewFwChecksum, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFwChecksum = iNewFwChecksum;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The previous Fw-Checksum is kept by reference, and null stands for absence, so Undo
            // removes a checksum that Execute newly added.
            mOldFwChecksum = mParent.GetFwChecksum();
            mParent.SetFwChecksum(mNewFwChecksum);
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            //HINT: mOldFwChecksum could be null
            mParent.SetFwChecksum(mOldFwChecksum);

            return true;

        }
        public override void InitializeCommandName()
        {
            //1. Command Action Name
            if (mOldFwChecksum == null)
            {
                CommandName = "New ";
            }
            else if (mNewFwChecksum == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }
            CommandName += "Security's Fw-Checksum";
        }

        public override void InitializeComment()
        {
            // Refreshes the name first, so after Execute both texts describe the same New, Delete
            // or Set case.
            InitializeCommandName();

            //2.comment
            if (mOldFwChecksum != null && mNewFwChecksum != null)
            {
                //Update of BaseData
                Comment = mOldFwChecksum.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldFwChecksum.GetType()) + ")";
                Comment += " -> ";
                Comment += mNewFwChecksum.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewFwChecksum.GetType()) + ")";
            }
            else if (mNewFwChecksum != null)
            {
                //when it comes to NEW
                Comment = mNewFwChecksum.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewFwChecksum.GetType()) + ")";
            }
            else if (mOldFwChecksum != null)
            {
                //when it comes to Delete
                Comment = mOldFwChecksum.GetBaseMember() + " (" + VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldFwChecksum.GetType()) + ")";
            }
        }
    }

    /// <summary>
    /// Adds one VNotInheritedDiagComm to its collection. Undo removes that same object. The fixed
    /// texts are set in the constructor.
    /// </summary>
    public class CmdNewNotInheritedDiagComm : Command
    {
        private readonly VNotInheritedDiagComm mNotInheritedDiagComm;
        private readonly VNotInheritedDiagCommCollection mNotInheritedDiagCommCollection;

        public CmdNewNotInheritedDiagComm(VNotInheritedDiagCommCollection iNotInheritedDiagCommCollection, VNotInheritedDiagComm iNotInheritedDiagComm, ModelCategory impacts)
            : base(iNotInheritedDiagCommCollection, impacts)
        {
            mNotInheritedDiagCommCollection = iNotInheritedDiagCommCollection;
            mNotInheritedDiagComm = iNotInheritedDiagComm;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mNotInheritedDiagCommCollection == null)
            {
                return false;
            }

            if (mNotInheritedDiagComm == null)
            {
                return false;
            }

            // Both the collection and the item were checked for null above, so only a real item is
            // added.
            mNotInheritedDiagCommCollection.Add(mNotInheritedDiagComm);
            return true;
        }

        public override bool Undo()
        {
            if (mNotInheritedDiagCommCollection == null)
            {
                return false;
            }

            mNotInheritedDiagCommCollection.Remove(mNotInheritedDiagComm);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "NotInheritedDiagComm";
        }
    }

    /// <summary>
    /// Adds one VNotInheritedVariable to its collection. Undo removes that same object. The fixed
    /// texts are set in the constructor.
    /// </summary>
    public class CmdNewNotInheritedVariable : Command
    {
        private readonly VNotInheritedVariable mNotInheritedVariable;
        private readonly VNotInheritedVariableCollection mNotInheritedVariableCollection;

        public CmdNewNotInheritedVariable(VNotInheritedVariableCollection iNotInheritedVariableCollection, VNotInheritedVariable iNotInheritedVariable, ModelCategory impacts)
            : base(iNotInheritedVariableCollection, impacts)
        {
            mNotInheritedVariableCollection = iNotInheritedVariableCollection;
            mNotInheritedVariable = iNotInheritedVariable;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mNotInheritedVariableCollection == null)
            {
                return false;
            }

            if (mNotInheritedVariable == null)
            {
                return false;
            }

            // Reached only when both the collection and the variable are non-null. Otherwise
            // Execute returns false and nothing changes.
            mNotInheritedVariableCollection.Add(mNotInheritedVariable);
            return true;
        }

        public override bool Undo()
        {
            if (mNotInheritedVariableCollection == null)
            {
                return false;
            }

            mNotInheritedVariableCollection.Remove(mNotInheritedVariable);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "NotInheritedVariable";
        }
    }

    /// <summary>
    /// Adds one VNotInheritedTable to its collection. Undo removes that same object. The fixed
    /// texts are set in the constructor.
    /// </summary>
    public class CmdNewNotInheritedTable : Command
    {
        private readonly VNotInheritedTable mNotInheritedTable;
        private readonly VNotInheritedTableCollection mNotInheritedTableCollection;

        public CmdNewNotInheritedTable(VNotInheritedTableCollection iNotInheritedTableCollection, VNotInheritedTable iNotInheritedTable, ModelCategory impacts)
            : base(iNotInheritedTableCollection, impacts)
        {
            mNotInheritedTableCollection = iNotInheritedTableCollection;
            mNotInheritedTable = iNotInheritedTable;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mNotInheritedTableCollection == null)
            {
                return false;
            }

            if (mNotInheritedTable == null)
            {
                return false;
            }

            mNotInheritedTableCollection.Add(mNotInheritedTable);
            return true;
        }

        public override bool Undo()
        {
            if (mNotInheritedTableCollection == null)
            {
                return false;
            }

            // Undo checks only the collection for null before removing the table that Execute
            // added.
            mNotInheritedTableCollection.Remove(mNotInheritedTable);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "NotInheritedTable";
        }
    }

    #endregion General Commands
}
