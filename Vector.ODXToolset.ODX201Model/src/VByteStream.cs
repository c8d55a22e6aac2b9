using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Element holding raw bytes parsed from hex text.
    /// </summary>
    [Serializable]
    public class VByteStream : VOdxElement
    {
        // this will match a string representing a hex number with exactly 2 digits
        // e.g.: 12 0B 9A
        public static Regex HexByteRegex = new Regex("([0-9a-fA-F]{2})", RegexOptions.Compiled);
        // this will match a string representing a set of hex numbers (writen in ByteField Notation), with exactly 2 digits
        // e.g.: 0x12 0x0B 0x9A
        public static Regex ByteFieldListRegex = new Regex(@"(0x(\d{2}) )*(0x(\d{2}))", RegexOptions.Compiled);
        // this will match a string representing a hex number with exactly 2 digits, written in the ByteField notation
        // e.g: 0x12 0x0B 0x9A
        public static Regex ByteFieldRegex = new Regex(@"0x((\d{2}))+", RegexOptions.Compiled);

        public VByteStream(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // Starts empty, never null, so Length and ToString work before any bytes are set.
            mByteStream = new byte[0];
        }

        // copy constructor
        public VByteStream(VByteStream iRhs, VOdxElement iParent) : base(iParent)
        {
            SetOdxTag(iRhs.GetOdxTag());
            SetRootElement(iParent.GetRootElement());
            // The array is shared, not copied; SetBytes and Append replace it rather than change
            // it in place, so they do not affect the source.
            mByteStream = iRhs.mByteStream;
        }

        public VByteStream Clone(VOdxElement iParent) { return new VByteStream(this, iParent); }

        public byte At(uint iPos)
        {
            if (iPos >= mByteStream.Length)
            {
                // iPos is unsigned, so only the upper bound needs checking.
                throw new Exception("Tried to access an element beyond the list range.");
            }
            return mByteStream[iPos];
        }

        public byte[] GetBytes() { return mByteStream; }

        public int GetLength() { return mByteStream.Length; }

        public bool SetBytes(string iString)
        {
            return SetBytesByteField(iString);
        }

        public bool SetBytes(byte[] iBytes)
        {
            mByteStream = iBytes;
            OnChanged();
            return true;
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            for (uint i = 0; i < mByteStream.Length; ++i)
            {
                s.Append(mByteStream[i].ToString("X2")); // note: use "x2" for lowercase hex values
            }

            return s.ToString();
        }

        /// <summary>
        /// Grows the array by one on every call, so building n bytes this way copies O(n²) bytes.
        /// </summary>
        public void Append(byte iByte)
        {
            var oldBytestream = mByteStream;
            var oldLength = oldBytestream.Length;
            var newBytestream = new byte[oldLength + 1];
            Array.Copy(mByteStream, newBytestream, oldLength);
            newBytestream[oldLength] = iByte;
            mByteStream = newBytestream;
            OnChanged();
        }

        /// <summary>
        /// Sets the mbytestream from the input string (this function can be used for the T_HexBinary and T_Int32 string representation)
        /// </summary>
        /// <param name="iString">A string in the format "12 DE AD 5A" or "0x12 0xDE 0xAD 0x5A"</param>
        /// <returns>true:operation successful, false: operation failed</returns>
        protected bool SetBytesByteField(string iString)
        {
            // e.g. (12 DE AD B5)
            if (HexByteRegex.IsMatch(iString))
            {
                // Pairs are taken from anywhere in the text, so "12 DE" gives 0x12, 0xDE, and
                // separators are ignored.
                var matchCollection = HexByteRegex.Matches(iString);

                // we found a valid number
                var count = matchCollection.Count;
                mByteStream = new byte[count];

                for (var i = 0; i < count; i++)
                {
                    var valueStr = "";
                    valueStr += matchCollection[i].Value[0];
                    valueStr += matchCollection[i].Value[1];
                    var vParsed = byte.Parse(valueStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                    mByteStream[i] = vParsed;
                }
                OnChanged();
                return true;
            }

            
            //e.g. 0x12 0x0B 0x9A
            if (ByteFieldListRegex.IsMatch(iString))
            {
                // Each entry is "0xNN" plus a space, 5 chars, with no trailing space: "0x12 0x34"
                // is 9 chars, (9+1)/5 = 2 bytes, remainder 0.
                var count = iString.Length;
                var count2 = (count + 1)/5; //number of bytes
                var r = (count + 1)%5; // invalid if not 0

                if (r != 0)
                {
                    return false;
                }

                mByteStream = new byte[count2];

                for (var i = 0; i < count2; i++)
                {
                    var valueStr = "";
                    // we are interested in the 2,3 chars of \d*5,[\d*5+1]
                    valueStr += iString[i*5 + 2];
                    valueStr += iString[i*5 + 3];
                    // Digits are parsed as decimal here, so "0x12" yields 12.
                    var vParsed = (byte) uint.Parse(valueStr);
                    mByteStream[i] = vParsed;
                }
                OnChanged();
                return true;
            }

            if (ByteFieldRegex.IsMatch(iString))
            {
                var st = iString;
                var count = st.Length;
                // Drops the leading "0x" and parses the rest through the same method again.
                var st2 = st.Substring(2, count - 2);
                return SetBytesByteField(st2);
            }
            return false;
        }
        

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement) { return false; }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitByteStream(this);
        }

        protected byte[] mByteStream;
    }
}
