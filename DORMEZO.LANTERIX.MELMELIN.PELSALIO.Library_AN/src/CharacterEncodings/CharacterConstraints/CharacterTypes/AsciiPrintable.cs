/*
 * Builds the printable ASCII punctuation set from four byte ranges and hands it to
 * AlphanumericSpecial as its special bytes, so that base's letter, digit and space test is widened
 * by these symbols. An optional list of extra bytes can be joined to the set at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class AsciiPrintable : AlphanumericSpecial
    {
        #region Public Properties

        /// <summary>
        /// Rebuilt on every read from the inclusive ranges 0x21–0x2F, 0x3A–0x40, 0x5B–0x60 and
        /// 0x7B–0x7E. These are the codes from 0x21 to 0x7E that lie outside the digits 0x30–0x39
        /// and the letters.
        /// </summary>
        public static Byte[] AsciiPrintableNonAlphanumericSpace
        {
            get
            {
                List<byte> asciiPrintableSet;
                //ASCII Printable Ranges
                //  !"#$%&'()*+,-./
                asciiPrintableSet = PELSALIO.Library.ByteUtilities.ByteArrayFromRange(0x21, 0x2F).ToList();
                //  :;<=>?@
                asciiPrintableSet.AddRange(PELSALIO.Library.ByteUtilities.ByteArrayFromRange(0x3A, 0x40).ToList());
                //  [\]^_`
                asciiPrintableSet.AddRange(PELSALIO.Library.ByteUtilities.ByteArrayFromRange(0x5B, 0x60).ToList());
                //  {|}~
                asciiPrintableSet.AddRange(PELSALIO.Library.ByteUtilities.ByteArrayFromRange(0x7B, 0x7E).ToList());

                return asciiPrintableSet.ToArray();
            }
        }

        #endregion

        #region Public Constructors

        public AsciiPrintable() 
            : base(AsciiPrintableNonAlphanumericSpace) {}

        public AsciiPrintable(List<byte> nonPrintable) 
            : base(AddNonPrintableTypes(nonPrintable)) {}

        #endregion
        
        #region Private Methods

        /// <summary>
        /// A null list gives the plain set. Otherwise the set is appended to the caller's own list,
        /// which is changed in place, and the base constructor's Distinct drops any byte given
        /// twice.
        /// </summary>
        private static byte[] AddNonPrintableTypes(List<byte> nonPrintable)
        {
            if (nonPrintable == null)
            {
                return AsciiPrintableNonAlphanumericSpace;
            }

            nonPrintable.AddRange(AsciiPrintableNonAlphanumericSpace);

            return nonPrintable.ToArray();
        }

        #endregion
    }
}
