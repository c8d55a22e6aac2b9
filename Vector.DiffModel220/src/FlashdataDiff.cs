/*
 * Abstract base for flash data diffs. It keeps the SizeLength and AddressLength unsigned-integer
 * diffs, the Dataformat and EncryptCompressMethod child diffs and the Id and Oid string diffs as
 * entries of the inherited mProperties map, and it types the two compared elements as VFlashdata.
 * Derived classes such as ExternFlashdataDiff add their own entries to the same map and hide Left
 * and Right with narrower casts. Because the class is abstract, its constructors run only as base
 * calls from those subclasses.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
   /// <summary>
   /// DiffModel class 'FlashdataDiff'.
   /// </summary>
   public abstract class FlashdataDiff : QualifiedDiff , IDiffElement 
   {

      public PrimitiveTypeDiff<uint>  SizeLength
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("SizeLength", out lResult);
            // The cast is to PrimitiveTypeDiff<uint>, so an entry under "SizeLength" built with
            // another type argument, such as int, reads back as null.
            return lResult as PrimitiveTypeDiff<uint>;
         }
         set
         {
            mProperties["SizeLength"] = value;
         }
      }
      
      public PrimitiveTypeDiff<uint>  AddressLength
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("AddressLength", out lResult);
            // Kept under its own key, independent of SizeLength, and null when absent or of
            // another type.
            return lResult as PrimitiveTypeDiff<uint>;
         }
         set
         {
            mProperties["AddressLength"] = value;
         }
      }
      
      public DataformatDiff Dataformat
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Dataformat", out lResult);
            // Null unless the "Dataformat" entry exists and is a DataformatDiff.
            return lResult as DataformatDiff;
         }
         set
         {
            mProperties["Dataformat"] = value;
         }
      }
      
      public EncryptCompressMethodDiff EncryptCompressMethod
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("EncryptCompressMethod", out lResult);
            // Same lookup pattern: a missing map, a missing key or another diff type give null.
            return lResult as EncryptCompressMethodDiff;
         }
         set
         {
            mProperties["EncryptCompressMethod"] = value;
         }
      }
      
      public PrimitiveTypeDiff<string>  Id
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Id", out lResult);
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            mProperties["Id"] = value;
         }
      }
      
      public PrimitiveTypeDiff<string>  Oid
      {
         get
         {
            IDiffElement lResult = null;
            if (mProperties != null)
               mProperties.TryGetValue("Oid", out lResult);
            return lResult as PrimitiveTypeDiff<string>;
         }
         set
         {
            mProperties["Oid"] = value;
         }
      }
      
      #region Left/Right
      public VFlashdata Left
      {
         // Derived classes hide this property rather than override it, so the static type of the
         // reference decides which one runs; through FlashdataDiff it casts to VFlashdata.
         get { return mLeft as VFlashdata; }
         set { mLeft = value; }
      }

      public VFlashdata Right
      {
         get { return mRight as VFlashdata; }
         set { mRight = value; }
      }
      #endregion

      
      #region ctors
      /// <summary>
      /// Public, but because the class is abstract it runs only through derived constructors such
      /// as ExternFlashdataDiff's, which pass their typed elements up here.
      /// </summary>
      public FlashdataDiff(VFlashdata left, VFlashdata right, DiffResult result)
         : base(left, right, result)
      {
      }

      /// <summary>
      /// Leaves the result as DiffResult.Unknown when the caller gives none.
      /// </summary>
      public FlashdataDiff(VFlashdata left, VFlashdata right)
         : this(left, right, DiffResult.Unknown)
      { }

      /// <summary>
      /// internal ctor
      /// </summary>
      private FlashdataDiff() : this(null, null, DiffResult.Unknown) { }
      #endregion
   }
}
