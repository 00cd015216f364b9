namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    
    /*
       Quality_Block
             6.2.2.7
               OpenType=Fixed-Length
               FieldLength=5
    */
    public class QualityBlock : Field
    {
        /// <summary>
        /// One quality block is a fixed 5-byte sub-field: 1 byte score, 2 bytes vendor id, 2 bytes
        /// algorithm id.
        /// </summary>
        public QualityBlock()
        {
            FieldName = "Quality Block";
            MinLength = 5;
            MaxLength = 5;
            SpecialType = eSpecial.None;
        }

        public QualityBlock(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public uint QualityScore
        {
            get
            {
                // Byte 0 holds the score, so its value is always 0 to 255.
                byte[] qualityScoreData = ByteUtilities.SubSection(Data, 0, 1, false);
                uint qualityScore;
                ByteUtilities.UnsignedValue(qualityScoreData, out qualityScore);
                return qualityScore;
            }
        }

        public uint QualityAlgorithmVendorId
        {
            get
            {
                // Bytes 1 and 2 hold the vendor id; the offsets here and below must stay in step
                // with the 5-byte length set in the constructor.
                byte[] qualityAlgorithmVendorIdData = ByteUtilities.SubSection(Data, 1, 2, false);
                uint qualityAlgorithmVendorId;
                ByteUtilities.UnsignedValue(qualityAlgorithmVendorIdData, out qualityAlgorithmVendorId);
                return qualityAlgorithmVendorId;
            }
        }

        public uint QualityAlgorithmId
        {
            get
            {
                // Bytes 3 and 4 hold the algorithm id, the last two bytes of the block.
                byte[] qualityAlgorithmData = ByteUtilities.SubSection(Data, 3, 2, false);
                uint qualityAlgorithm;
                ByteUtilities.UnsignedValue(qualityAlgorithmData, out qualityAlgorithm);
                return qualityAlgorithm;
            }
        }

        public override void Test()
        {
            base.Test();
            // When override data is set, only the base checks run and no per-value results are
            // added.
            if (OverrideData != null)
            {
                return;
            }
            // Results are added in assertion order 28, 29, 30, and each getter re-reads Data on
            // every call.
            Results.Add(QualityValue());
            Results.Add(QualityAlgorithmVendorIdentifierValue());
            Results.Add(QualityAlgorithmIdentifierValue());
        }

        /*
           The Quality Score shall have a value 
           specified as an integer between 0 and 100. 
           For Quality Scores, a value of 0 denotes 
           failure to acquire, a value of 255 denotes 
           “undefined”, and all other values are specified 
           by the vendor.
        */
        private Result QualityValue()
        {
            string testAssertion = string.Format("{0}: Quality Score {1}", ISO_IEC_19794_5.GetFormattedAssertion(28), TestType.WithinRange);

            // Check the value
            return (QualityScore == 255) ?
                new Result(eLevel.L1, testAssertion, eResult.Warning, "Value was undefined.") :
                AssertTest.InclusiveRange(eLevel.L1, testAssertion, QualityScore, 0, 100);
        }

        /*
           The Quality Algorithm Vendor ID shall 
           have a value that corresponds to the vendor id 
           field of the quality algorithm contained in the 
           first quality block. The value shall be taken from 
           the range specified in ANSI INCITS 788. The value 
           0x0000 shall denote “undefined”.
        */
        private Result QualityAlgorithmVendorIdentifierValue()
        {
            string testAssertion = string.Format("{0}: Quality Algorithm Vendor Identifier {1}", ISO_IEC_19794_5.GetFormattedAssertion(29), TestType.WithinRange);

            // Check the value
            return AssertTest.GreaterThanEqual(eLevel.L1, testAssertion, QualityAlgorithmVendorId, 1);
        }

        /*
           The Quality Algorithm ID shall have 
           a value that corresponds to the vendor 
           product id of software contained in the first 
           quality block. The value shall be taken from 
           the range specified in ANSI INCITS 788. The value 
           0x0000 shall denote “undefined”.
        */
        private Result QualityAlgorithmIdentifierValue()
        {
            string testAssertion = string.Format("{0}: Quality Algorithm Identifier {1}", ISO_IEC_19794_5.GetFormattedAssertion(30), TestType.WithinRange);

            // Check the value
            return AssertTest.GreaterThanEqual(eLevel.L1, testAssertion, QualityAlgorithmId, 1);
        }
    }
}
