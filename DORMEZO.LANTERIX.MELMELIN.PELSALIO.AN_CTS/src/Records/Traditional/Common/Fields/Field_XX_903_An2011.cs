/*
 * Value field whose single information item must follow one of two formats, chosen by its first
 * byte. Test runs the base value checks and then adds the result of Format.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using System.Xml.Serialization;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Conditionals;
    using Enumerations;
    using Library;
    using Library.Classes;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using Utilities.TraditionalUtils;

    [XmlInclude(typeof(Info_XX_903_DUI_2011))]
    public class Field_XX_903_An2011 : ValueTaggedField
    {
        public Field_XX_903_An2011()
        {
        }

        public Field_XX_903_An2011(TaggedField baseField)
            : base(baseField)
        {
        }

        #region overrides
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            // Builds a new DUI description per get, keyed only by RecordType.
            get { return new Info_XX_903_DUI_2011(RecordType); }
        }
        #endregion

        public override void Test()
        {
            base.Test();
            Results.Add(Format());
        }

        /// <summary>
        /// Public and returns a result, but in the processor-ID branch it also adds two results
        /// directly to Results.
        /// </summary>
        public Result Format()
        {
            // Record type 1 and field number 903 give "1.903-Value". FieldNumber is zero-padded to
            // three digits.
            string field = string.Format("{0}.{1:000}-Value", RecordType, FieldNumber);
            eResult compliant = eResult.Pass;
            string details;
            // The format is judged on the raw bytes. The string form is only used in the result
            // label.
            byte[] dataB = SubFieldUtilities.GetSingleInformationItem(this).Data;
            string data = GetValueString(true);
            string resultLevel = string.Format("{0}: {1} Is Valid DUI Format", field, data);
            // An empty item fails with "No Data" before the first byte is read.
            if (dataB.Length == 0)
            {
                compliant = eResult.Fail;
                details = "No Data";
            }
            else
            {
                if (dataB[0] == 77)
                {
                    // The whole value must be 13 characters, and the bytes after the leading M
                    // must all be hex. "M" followed by twelve hex digits passes; a single non-hex
                    // byte fails.
                    details = string.Format("First Byte Is ASCII Value M, MAC Format: Data Type Hex and Data Length EQ {0}.", 13);
                    Result macDataHex = FieldLevelTester.CharCountEquals(this, 13);
                    bool testHex = Ascii.AllHex(ByteUtilities.SubSection(dataB, 1, (uint)dataB.Length - 1));
                    if (macDataHex.Results == eResult.Fail || !testHex)
                        compliant = eResult.Fail;
                }
                else if (dataB[0] == 80)
                {
                    details = string.Format("First Byte Is ASCII Value P, Processor ID: Data Length GTE {0}, LTE {1}.", 13, 16);

                    // A length from 13 to 16 characters is accepted; 12 or 17 fails.
                    Result processorIdRange = InformationItemLevelTester.CharCountRange(SubFieldUtilities.GetSingleInformationItem(this), 13, 16);
                    Results.Add(processorIdRange);

                    Results.Add(ConditionalTests.TestConditional(field, new CondValueTest(new Opaque(), this, ValueDescriptions)));
                    // Compliance follows only the length check. The conditional result is added
                    // separately and does not change it.
                    compliant = processorIdRange.Results;
                }
                else
                {
                    details = string.Format("First Byte Must Be ASCII Value {0} OR {1}.", 77, 80);
                    // Any other first byte fails.
                    compliant = eResult.Fail;
                }
            }
            return new Result(eLevel.Field,
                resultLevel,
                compliant,
                details);
        }
    }
}
