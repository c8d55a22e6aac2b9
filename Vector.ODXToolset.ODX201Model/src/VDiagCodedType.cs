/*
 * Abstract base for diagnostic coded types: it stores the base data type, an optional base type
 * encoding and the byte order flag, and subclasses add their length rules. The sentinel enum
 * members endDataType and endEncoding stand for "not set", both in the constructor and after a
 * reset. Subclasses supply cloning and Accept. VDiagCodedTypeVisitor.DispatchDiagCodedType calls
 * Accept, and the concrete subclass then calls back the matching one of the four Visit methods.
 * The base refuses all child elements and reports the fixed XML tag DIAG-CODED-TYPE.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Class representation for abstract element DIAG-CODED-TYPE.
    /// </summary>
    [Serializable]
    public abstract class VDiagCodedType : VOdxElement
    {
        /// <summary>
        /// The last member, endDataType, is the "unset" value, used by the constructor and by
        /// ResetBaseDataType.
        /// </summary>
        public enum VDataType
        {
            DT_AInt32,
            DT_AUint32,
            DT_AFloat32,
            DT_AFloat64,
            DT_AAsciistring,
            DT_AUtf8string,
            DT_AUnicode2string,
            DT_ABytefield,
            endDataType
        };
        /// <summary>
        /// endEncoding marks an encoding that is not set, whereas EN_None is a real value that can
        /// be chosen.
        /// </summary>
        public enum VEncoding
        {
            EN_BcdP,
            EN_BcdUp,
            EN_1c,
            EN_2c,
            EN_Sm,
            EN_Utf8,
            EN_Ucs2,
            EN_Iso88591,
            EN_Iso88592,
            EN_Windows1252,
            EN_None,
            endEncoding
        };

        // Member variables
        protected VDataType mBaseDataType;
        /// <summary>
        /// SetBaseTypeEncoding and ResetBaseTypeEncoding keep this flag and mBaseTypeEncoding in
        /// step.
        /// </summary>
        protected bool mHasBaseTypeEncoding;
        protected bool mIsHighlowByteOrder;
        protected VEncoding mBaseTypeEncoding;

        // *
        //    *     CONSTRUCTION
        //    

        // * constructor    
        public VDiagCodedType(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            this.SetRootElement(iOdxElement.GetRootElement());
            mBaseDataType = VDataType.endDataType;
            mHasBaseTypeEncoding = false;
            // A new instance assumes high-low byte order (true) until IsHighlowByteOrder(bool)
            // changes it.
            mIsHighlowByteOrder = true;
            mBaseTypeEncoding = VEncoding.endEncoding;
        }

        // * copy constructor 
        public VDiagCodedType(VDiagCodedType iRhs, VOdxElement iParent) :
            base(iRhs, iParent)
        {

            // Member variables
            this.mHasBaseTypeEncoding = iRhs.HasBaseTypeEncoding();
            this.mBaseTypeEncoding = iRhs.GetBaseTypeEncoding();
            this.mBaseDataType = iRhs.GetBaseDataType();
            this.mIsHighlowByteOrder = iRhs.IsHighlowByteOrder();
        }

        // *
        //    *     QUERIES
        //    

        public VDataType GetBaseDataType()
        {
            return this.mBaseDataType;
        }

        public void SetBaseDataType(VDataType iBaseDataType)
        {
            this.mBaseDataType = iBaseDataType;
            OnChanged();
        }
        public void ResetBaseDataType()
        {
            this.mBaseDataType = VDataType.endDataType;
            OnChanged();
        }
        public bool IsHighlowByteOrder()
        {
            return this.mIsHighlowByteOrder;
        }
        /// <summary>
        /// Setter overload that shares the getter's name and is told apart only by its bool
        /// parameter.
        /// </summary>
        public void IsHighlowByteOrder(bool iIsHighlowByteOrder)
        {
            this.mIsHighlowByteOrder = iIsHighlowByteOrder;
            OnChanged();
        }
        public VEncoding GetBaseTypeEncoding()
        {
            return this.mBaseTypeEncoding;
        }

        public void SetBaseTypeEncoding(VEncoding iBaseTypeEncoding)
        {
            mHasBaseTypeEncoding = true;
            this.mBaseTypeEncoding = iBaseTypeEncoding;
            OnChanged();
        }
        public bool HasBaseTypeEncoding()
        {
            return mHasBaseTypeEncoding;
        }
        public void ResetBaseTypeEncoding()
        {
            mHasBaseTypeEncoding = false;
            // Unlike the TI or OID resets elsewhere, this reset also restores the sentinel, so the
            // getter returns endEncoding and never a stale value.
            this.mBaseTypeEncoding = VEncoding.endEncoding;
            OnChanged();
        }
        ////////////
        // VOdxObject
        ////////////

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // No subelements are accepted at this level; returning false leaves each child
            // unhandled.
            return false;
        }

        public override string GetXmlTag()
        {
            return "DIAG-CODED-TYPE";
        }

        public abstract VDiagCodedType CloneDiagCodedType(VOdxElement iParent);
        /// <summary>
        /// Subclasses implement this overload by calling their own Visit method on the given
        /// visitor.
        /// </summary>
        public abstract void Accept(VDiagCodedTypeVisitor visitor);
    }

    public abstract class VDiagCodedTypeVisitor
    {
        public abstract void VisitLeadingLengthInfoType(VLeadingLengthInfoType visited);
        public abstract void VisitMinMaxLengthType(VMinMaxLengthType visited);
        public abstract void VisitParamLengthInfoType(VParamLengthInfoType visited);
        public abstract void VisitStandardLengthType(VStandardLengthType visited);

        // *
        //    *     Main Visitation-Method
        //    
        public void DispatchDiagCodedType(VDiagCodedType iDiagCodedType)
        {
            // Double dispatch: Accept on the concrete subclass picks which of the four abstract
            // Visit methods runs.
            iDiagCodedType.Accept(this);
            return;
        }
    }
}
