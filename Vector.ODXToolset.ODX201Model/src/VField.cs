/*
 * Abstract field base that adds a visibility flag and one reference slot for an
 * OT_BasicStructureRef or OT_EnvDataDescRef element. The derived field classes call its HandleTag
 * first and handle their own tags only when it returns false.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public abstract class VField : VComplexDop
    {
        /// <summary>
        /// Starts true, unlike VDtcDop's flag, which starts false.
        /// </summary>
        protected bool mIsVisible;
        /// <summary>
        /// A single slot serves both reference tags, so a later one replaces an earlier one.
        /// </summary>
        protected IBasicStructureRefEnvDataDescRefChoice mpBasicStructureRefEnvDataDescRefChoice;

        public VField(VOdxElement iOdxElement)
          : base(iOdxElement)
        {
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mIsVisible = true;
        }

        public VField(VField iRhs, VOdxElement iParent)
          : base((VComplexDop)iRhs, iParent)
        {
            this.mIsVisible = iRhs.IsVisible();
            if (!iRhs.HasBasicStructureRefEnvDataDescRefChoice())
                return;
            IBasicStructureRefEnvDataDescRefChoice iStructureRefEnvDataDescRef = iRhs.GetBasicStructureRefEnvDataDescRefChoice().CloneBasicStructureRefEnvDataDescRefChoice((VOdxElement)this);
            this.mpBasicStructureRefEnvDataDescRefChoice = iStructureRefEnvDataDescRef;
        }

        public bool IsVisible()
        {
            return this.mIsVisible;
        }

        public void IsVisible(bool iIsVisible)
        {
            this.mIsVisible = iIsVisible;
            this.OnChanged();
        }

        public IBasicStructureRefEnvDataDescRefChoice GetBasicStructureRefEnvDataDescRefChoice()
        {
            return this.mpBasicStructureRefEnvDataDescRefChoice;
        }

        /// <summary>
        /// Plain assignment with no ID-map or reference cleanup; null clears the slot.
        /// </summary>
        public void SetBasicStructureRefEnvDataDescRefChoice(IBasicStructureRefEnvDataDescRefChoice iBasicStructureRefEnvDataDescRefChoice)
        {
            this.mpBasicStructureRefEnvDataDescRefChoice = iBasicStructureRefEnvDataDescRefChoice;
            this.OnChanged();
        }

        public bool HasBasicStructureRefEnvDataDescRefChoice()
        {
            return this.mpBasicStructureRefEnvDataDescRefChoice != null;
        }

        /// <summary>
        /// VComplexDop's handling runs first. Both reference tags feed the same setter, and an
        /// element that is not an IBasicStructureRefEnvDataDescRefChoice returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
                return true;
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BasicStructureRef:
                case VOdxTagEnum.OT_EnvDataDescRef:
                    IBasicStructureRefEnvDataDescRefChoice iStructureRefEnvDataDescRef = iElement as IBasicStructureRefEnvDataDescRefChoice;
                    if (iStructureRefEnvDataDescRef == null)
                        return false;
                    this.SetBasicStructureRefEnvDataDescRefChoice(iStructureRefEnvDataDescRef);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
