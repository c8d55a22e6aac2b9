/*
 * Holds one document revision entry: optional revision label, state and tool strings, a date, an
 * optional team member reference, and collections of company revision infos and modifications.
 * Each optional string has a separate presence flag, so "absent" is tracked apart from the stored
 * value. During parsing, HandleTag, HandleString and HandleDateTime route child data to the
 * matching setter. Every setter and reset raises OnChanged. The copy constructor rebuilds owned
 * children under the new parent instead of sharing them with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDocRevision : VOdxElement
    {
        /// <summary>
        /// Creates empty company revision info and modification collections owned by this revision
        /// and sets all three presence flags to false. Label, state and tool therefore read as
        /// absent until a setter or a parser callback supplies them.
        /// </summary>
        public VDocRevision(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mCompanyRevisionInfoCollection = new VCompanyRevisionInfoCollection(this);
            mModificationCollection = new VModificationCollection(this);
            mHasTool = false;
            mHasRevisionLabel = false;
            mHasState = false;
        }

        /// <summary>
        /// Scalar values are copied through the getters. A value hidden by a Reset call therefore
        /// keeps its string on the copy, together with the false flag. Both collections and the
        /// team member reference are cloned with this revision as parent, so the copy shares no
        /// child elements with the source.
        /// </summary>
        public VDocRevision(VDocRevision iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mRevisionLabel = iRhs.GetRevisionLabel();
            mHasRevisionLabel = iRhs.HasRevisionLabel();
            mState = iRhs.GetState();
            mHasState = iRhs.HasState();
            mDate = iRhs.GetDate();
            mTool = iRhs.GetTool();
            mHasTool = iRhs.HasTool();
            mCompanyRevisionInfoCollection = new VCompanyRevisionInfoCollection(iRhs.CompanyRevisionInfoCollection(), this);
            mModificationCollection = new VModificationCollection(iRhs.ModificationCollection(), this);

            if (iRhs.HasTeamMemberRef())
            {
                var teamMemberRef = iRhs.GetTeamMemberRef().Clone(this);
                mTeamMemberRef = teamMemberRef;
            }
        }

        public VDocRevision Clone(VOdxElement iParent)
        {
            return new VDocRevision(this, iParent);
        }

        public VTeamMemberLink GetTeamMemberRef()
        {
            return mTeamMemberRef;
        }

        /// <summary>
        /// The current reference may be an ODX link already bound to its target. In that case the
        /// link is first removed from that target's References list, so the target no longer lists
        /// this revision as referring to it. The new value is stored as given, and passing null
        /// clears the reference.
        /// </summary>
        public void SetTeamMemberRef(VTeamMemberLink iTeamMemberRef)
        {
            // Delete old teamMemberRef link if it exists
            if (mTeamMemberRef != null && mTeamMemberRef.HasLink() && mTeamMemberRef.GetLink().IsOdxlink())
            {
                var link = mTeamMemberRef.GetLink().GetAsOdxlink();
                if (mTeamMemberRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    var referencable = mTeamMemberRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove(link);
                }
            }

            mTeamMemberRef = iTeamMemberRef;
            OnChanged();
        }

        public bool HasTeamMemberRef()
        {
            return !(mTeamMemberRef == null);
        }

        public VCompanyRevisionInfoCollection CompanyRevisionInfoCollection()
        {
            return mCompanyRevisionInfoCollection;
        }

        /// <summary>
        /// The collection always exists after construction, so this reports true only when it holds
        /// at least one entry.
        /// </summary>
        public bool HasCompanyRevisionInfoCollection()
        {
            return mCompanyRevisionInfoCollection.Count() > 0;
        }

        public VModificationCollection ModificationCollection()
        {
            return mModificationCollection;
        }

        public bool HasModificationCollection()
        {
            return (mModificationCollection.Count() > 0);
        }

        /// <summary>
        /// The date has no presence flag; a revision whose date was never set returns DateTime's
        /// default value.
        /// </summary>
        public DateTime GetDate()
        {
            return mDate;
        }

        public void SetDate(DateTime iDate)
        {
            mDate = iDate;
            OnChanged();
        }

        public string GetState()
        {
            return mState;
        }

        /// <summary>
        /// Passing null stores null and also marks the state absent. SetRevisionLabel and SetTool
        /// follow the same pattern.
        /// </summary>
        public void SetState(string iState)
        {
            mHasState = !(iState == null);
            mState = iState;
            OnChanged();
        }

        public bool HasState()
        {
            return mHasState;
        }

        /// <summary>
        /// Only the flag is cleared: mState keeps its string and GetState still returns it, so
        /// callers should test HasState first.
        /// </summary>
        public void ResetState()
        {
            mHasState = false;
            OnChanged();
        }

        public string GetRevisionLabel()
        {
            return mRevisionLabel;
        }

        public void SetRevisionLabel(string iRevisionLabel)
        {
            mHasRevisionLabel = !(iRevisionLabel == null);
            mRevisionLabel = iRevisionLabel;
            OnChanged();
        }

        public bool HasRevisionLabel()
        {
            return mHasRevisionLabel;
        }

        public void ResetRevisionLabel()
        {
            mHasRevisionLabel = false;
            OnChanged();
        }

        public string GetTool()
        {
            return mTool;
        }

        public void SetTool(string iTool)
        {
            mHasTool = !(iTool == null);
            mTool = iTool;
            OnChanged();
        }

        public bool HasTool()
        {
            return mHasTool;
        }

        public void ResetTool()
        {
            mHasTool = false;
            OnChanged();
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDocRevision(this);
        }

        /// <summary>
        /// Parser callback for child elements. Only the team member reference tag is accepted, and
        /// only when the element really is a VTeamMemberLink. A false result tells the caller the
        /// child was not consumed.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_TeamMemberRef:
                    {
                        var teamMemberRef = iElement as VTeamMemberLink;
                        if (teamMemberRef == null)
                        {
                            return false;
                        }
                        SetTeamMemberRef(teamMemberRef);

                        break;
                    }
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Routes the three text children through their setters, so parsing marks each one present
        /// and raises OnChanged. Any other tag returns false.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_RevisionLabel:
                    SetRevisionLabel(iValue);
                    break;
                case VOdxTagEnum.OT_State:
                    SetState(iValue);
                    break;
                case VOdxTagEnum.OT_Tool:
                    SetTool(iValue);
                    break;
                default:
                    return false;
            }

            return true;
        }

        public override bool HandleDateTime(VOdxTagEnum iTagEnum, DateTime iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Date:
                    SetDate(iValue);
                    break;
                default:
                    return false;
            }

            return true;
        }

        protected VTeamMemberLink mTeamMemberRef = null;
        protected VCompanyRevisionInfoCollection mCompanyRevisionInfoCollection;
        protected VModificationCollection mModificationCollection;
        protected bool mHasTool;
        protected bool mHasRevisionLabel;
        protected bool mHasState;
        protected DateTime mDate;
        protected string mState;
        protected string mRevisionLabel;
        protected string mTool;
    }
}
