namespace Vector.ODXToolset.ODX201Model
{
   using System;

   /// <summary>
   /// (5.5.7)
   /// </summary>
   [Serializable]
   public class VPhysicalType : VOdxElement
   {
      #region Enums

      /// <summary>
      /// Data type of the data that will be output.
      /// </summary>
      public enum VPhysicalDataType
      {
         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_AInt32,

         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_AUint32,

         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_AFloat32,

         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_AFloat64,

         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_AUnicode2string,

         /// <summary>
         /// <see cref="VPhysicalDataType"/>
         /// </summary>
         PD_ABytefield,

         /// <summary>
         /// Internal state which is used by the deserialization library.
         /// </summary>
         endPhysicalDataType
      }

      /// <summary>
      /// Display radix, used in combination with the Base Data Type.
      /// </summary>
      public enum VRadix
      {
         /// <summary>
         /// <see cref="VRadix"/>
         /// </summary>
         RA_Hex,

         /// <summary>
         /// <see cref="VRadix"/>
         /// </summary>
         RA_Dec,

         /// <summary>
         /// <see cref="VRadix"/>
         /// </summary>
         RA_Bin,

         /// <summary>
         /// <see cref="VRadix"/>
         /// </summary>
         RA_Oct,

         /// <summary>
         /// Internal state which is used by the deserialization library.
         /// </summary>
         endRadix
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalType"/> class.
      /// </summary>
      /// <param name="iOdxElement">The odx element.</param>
      /// <param name="iOdxTagEnum">The odx tag.</param>
      public VPhysicalType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
         : base(iOdxElement)
      {
         this.SetOdxTag(iOdxTagEnum);
         this.SetRootElement(iOdxElement.GetRootElement());
         // The sentinel endPhysicalDataType means "not set"; there is no separate flag for the
         // base data type.
         this.mBaseDataType = VPhysicalDataType.endPhysicalDataType;
         this.mHasPrecision = false;
         // endRadix likewise means the radix is not set.
         this.mDisplayRadix = VRadix.endRadix;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalType"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the new parent.</param>
      public VPhysicalType(VPhysicalType iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // The precision value is copied even when it is not set, so a later HasPrecision reflects
         // only the copied flag.
         this.mPrecision = iRhs.GetPrecision();
         this.mHasPrecision = iRhs.HasPrecision();
         this.mBaseDataType = iRhs.GetBaseDataType();
         this.mDisplayRadix = iRhs.GetDisplayRadix();
      }
      #endregion

      #region Methods
      /// <summary>
      /// Creates a copy of this instance.
      /// </summary>
      /// <param name="iParent">Instance becoming the new parent.</param>
      /// <returns>The cloned instance.</returns>
      public VPhysicalType Clone(VOdxElement iParent)
      {
         return new VPhysicalType(this, iParent);
      }

      /// <summary>
      /// Gets the type of the  base data.
      /// </summary>
      /// <returns>The VPhysicalDataType.</returns>
      public VPhysicalDataType GetBaseDataType()
      {
         return this.mBaseDataType;
      }

      /// <summary>
      /// Sets the type of the Base data.
      /// </summary>
      /// <param name="iBaseDataType">The VPhysicalDataType.</param>
      public void SetBaseDataType(VPhysicalDataType iBaseDataType)
      {
         // Only the type is set here; the radix is adjusted below for unsigned integers.
         this.mBaseDataType = iBaseDataType;
         this.OnChanged();

         // Only while a model is being created does choosing the unsigned 32-bit type also set the
         // radix to decimal. While a file is read, the radix stays as read.
         if ((this.GetRootElement().ModelMode == VOdx.VModelMode.MM_EditMode)
             && (iBaseDataType == VPhysicalDataType.PD_AUint32))
         {
            // The radix is set directly without its own notification; OnChanged has already been
            // called above.
            this.mDisplayRadix = VRadix.RA_Dec;
         }
      }

      /// <summary>
      /// Resets the base data type.
      /// </summary>
      public void ResetBaseDataType()
      {
         // Sets the type back to its "not set" sentinel.
         this.mBaseDataType = VPhysicalDataType.endPhysicalDataType;
         this.OnChanged();
      }

      /// <summary>
      /// Gets the Precision.
      /// </summary>
      /// <returns>The Precision.</returns>
      public uint GetPrecision()
      {
         // Returns the stored value even when HasPrecision is false; after a reset this is the
         // last value set.
         return this.mPrecision;
      }

      /// <summary>
      /// Sets the Precision.
      /// </summary>
      /// <param name="iPrecision">The Precision.</param>
      public void SetPrecision(uint iPrecision)
      {
         // The flag is set first, so any listener called by OnChanged already sees the precision
         // as set.
         this.mHasPrecision = true;
         this.mPrecision = iPrecision;
         this.OnChanged();
      }

      /// <summary>
      /// Determines whether this Precision is set.
      /// </summary>
      /// <returns>True, if Precision was set. False, otherwise.</returns>
      public bool HasPrecision()
      {
         return this.mHasPrecision;
      }

      /// <summary>
      /// Resets the Precision.
      /// </summary>
      public void ResetPrecision()
      {
         // Only the flag is cleared; GetPrecision still returns the old number.
         this.mHasPrecision = false;
         this.OnChanged();
      }

      /// <summary>
      /// Gets the display radix.
      /// </summary>
      /// <returns>The <see cref="VRadix"/></returns>
      public VRadix GetDisplayRadix()
      {
         return this.mDisplayRadix;
      }

      /// <summary>
      /// Sets the display radix.
      /// </summary>
      /// <param name="iDisplayRadix">The <see cref="VRadix"/></param>
      public void SetDisplayRadix(VRadix iDisplayRadix)
      {
         this.mDisplayRadix = iDisplayRadix;
         this.OnChanged();
      }

      /// <summary>
      /// Resets the display Radix.
      /// </summary>
      public void ResetDisplayRadix()
      {
         // Sets the radix back to its "not set" sentinel.
         this.mDisplayRadix = VRadix.endRadix;
         this.OnChanged();
      }

      /// <summary>
      /// <see cref="VOdxElement.Accept"/>
      /// </summary>
      /// <param name="visitor"></param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         visitor.VisitPhysicalType(this);
      }

      /// <summary>
      /// Used by the deserialization to handle the sub elements.
      /// <see cref="VOdxElement.HandleTag"/>
      /// </summary>
      /// <param name="iTagEnum">The tag enum.</param>
      /// <param name="iElement">The element.</param>
      /// <returns>False.</returns>
      public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
      {
         // A physical type has no child elements of its own here.
         return false;
      }

      /// <summary>
      /// Used by the deserialization to handle direct numbers.
      /// <see cref="VOdxElement.HandleUInt"/>
      /// </summary>
      /// <param name="iTagEnum">The tag enum.</param>
      /// <param name="iValue">The number.</param>
      /// <returns>True, if the number is handled successfully. False, otherwise.</returns>
      public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
      {
         // PRECISION is the only number handled; any other tag returns false so the caller can
         // report or pass it on.
         switch (iTagEnum)
         {
            case VOdxTagEnum.OT_Precision:
               {
                  // Goes through SetPrecision, so the flag is set and a notification is raised
                  // while reading.
                  SetPrecision(iValue);
                  break;
               }

            default:
               {
                  return false;
               }
         }

         return true;
      }

      #endregion

      #region Fields

      ///<summary>
      ///Base data type of the physical values.<b> + @optional</b>
      ///</summary>
      protected VPhysicalDataType mBaseDataType;

      /// <summary>
      /// Whether the precision to be used for display is set.<b> + @optional</b>
      /// </summary>
      protected bool mHasPrecision;

      /// <summary>
      /// Precision <b>+ @optional</b>
      /// </summary>
      protected uint mPrecision;

      /// <summary>
      /// display radix <b>+ @optional</b>
      /// </summary>
      protected VRadix mDisplayRadix;
      #endregion
   }
}
