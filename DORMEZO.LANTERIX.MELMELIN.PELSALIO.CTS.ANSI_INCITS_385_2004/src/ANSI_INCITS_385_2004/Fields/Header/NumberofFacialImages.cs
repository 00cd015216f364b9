using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Header
{
    /// <summary>
    /// Class <c>NumberofFacialImages</c>.
    /// </summary>
    public class NumberofFacialImages : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>NumberofFacialImages</c> to initialize CTS record.
        /// </summary>
        public NumberofFacialImages()
        {
            // The image count takes two bytes and is marked as the facial-images special type. The
            // template writes the minimum count.
            FieldName = "Number of Facial Images";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.NumberOfRepresentations;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>NumberofFacialImages</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public NumberofFacialImages(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // This writes a count of one, which is the least value that Value accepts.
            Data = [0x00, 0x01];
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run first.
            base.Test();

            // An override lets a zero count be tested on purpose.
            if (OverrideData != null) 
                return;

            // A count of zero fails this check.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites base Table 2, row 4.
            string assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(4);

            // The bytes [0x00, 0x01] make a count of 1 and pass. The bytes [0x00, 0x00] fail.
            return AssertTest.GreaterThanEqual(
                eLevel.L1,
                assertion,
                Data,
                0x0001u,
                true
            );
        }
        #endregion
    }
}
