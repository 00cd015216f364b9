/*
 * Follows the same construction as AsciiPrintable but feeds AlphanumericSpecial_An2K13, whose test
 * passes false where AlphanumericSpecial passes true. Because the first range here starts at 0x20
 * rather than 0x21, the space byte is one of the special bytes and passes through SpecialByteList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class AsciiPrintable_An2K13 : AlphanumericSpecial_An2K13
    {
        #region Private Properties

        /// <summary>
        /// Private and rebuilt on every read from the inclusive ranges 0x20–0x2F, 0x3A–0x40,
        /// 0x5B–0x60 and 0x7B–0x7E. That is one byte more than the set in AsciiPrintable.
        /// </summary>
        private static Byte[] AsciiPrintableNonAlphanumericSpace
        {
            get
            {
                List<byte> asciiPrintableSet;
                //ASCII Printable Ranges
                //  !"#$%&'()*+,-./
                asciiPrintableSet = PELSALIO.Library.ByteUtilities.ByteArrayFromRange(0x20, 0x2F).ToList();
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

        public AsciiPrintable_An2K13() 
            : base(AsciiPrintableNonAlphanumericSpace) { }

        public AsciiPrintable_An2K13(List<byte> nonPrintable)
            : base(AddNonPrintableTypes(nonPrintable)) { }
        #endregion

        #region Private Methods

        /// <summary>
        /// A null list uses only the printable set. Otherwise the set is appended to the list
        /// passed in, so that list grows by the set's size. Distinct in the base constructor
        /// removes bytes that appear twice.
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
