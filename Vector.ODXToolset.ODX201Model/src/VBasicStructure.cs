/*
 * Abstract base for structure-like data object properties. It owns a parameter collection parented
 * to itself and an optional byte size, which is set either directly or from a parsed ByteSize
 * value.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public abstract class VBasicStructure : VComplexDop
    {
        public VBasicStructure(VOdxElement iOdxElement) : base(iOdxElement)
        {
            SetRootElement(iOdxElement.GetRootElement());
            mParamCollection = new VParamCollection(this);
            mHasByteSize = false;
        }
        
        // copy constructor
        public VBasicStructure(VBasicStructure iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            // The copy takes the byte size and its flag as they are and deep-copies the parameter
            // collection with itself as parent.
            mByteSize = iRhs.GetByteSize();
            mHasByteSize = iRhs.HasByteSize();
            mParamCollection = new VParamCollection(iRhs.ParamCollection(), this);
        }

        public VParamCollection ParamCollection() { return mParamCollection; }

        public uint GetByteSize() { return mByteSize; }

        public void SetByteSize(uint iByteSize)
        {
            mHasByteSize = true;
            mByteSize = iByteSize;
            OnChanged();
        }
        
        public bool HasByteSize() { return mHasByteSize; }

        public void ResetByteSize()
        {
            // Only the flag is cleared and the old number stays in mByteSize, so GetByteSize is
            // meaningful only while HasByteSize is true.
            mHasByteSize = false;
            OnChanged();
        }
        

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement) { return base.HandleTag(iTagEnum, iElement); }

        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            // Values the base class handles take priority; only OT_ByteSize is consumed here, and
            // any other tag returns false so the caller can try elsewhere.
            if (base.HandleUInt(iTagEnum, iValue)) { return true; }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_ByteSize:
                    SetByteSize(iValue);
                    break;

                default: return false;
            }

            return true;
        }

        protected VParamCollection mParamCollection;
        protected bool mHasByteSize;
        protected UInt32 mByteSize;
    }
}
