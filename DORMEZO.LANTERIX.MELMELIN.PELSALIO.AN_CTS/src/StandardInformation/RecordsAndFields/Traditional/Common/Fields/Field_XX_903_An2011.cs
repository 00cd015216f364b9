/*
 * Checks a single-value field whose first byte selects a format. Test runs the base checks and
 * then adds the Result of Format. An empty value is an error. A leading 'M' needs exactly 13
 * characters with the rest in hex. A leading 'P' needs 13 to 16 characters plus a conditional
 * value test. Any other first byte is an error. The 'P' branch also adds its own sub-results to
 * Results, apart from the returned one.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System;
    using System.Xml.Serialization;
    using Classes.Traditional.Tagged;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using Library;
    using Library.Classes;
    using Library.Enumerations;
    using Library.Interfaces;
    using Library_AN.Fields;
    using Library_AN.Values;
    using Library_AN.Values.ValueDescriptions;
    using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using Library_AN.Conditionals;
    using StandardInformation.FieldDescriptions.Common;

    [XmlInclude(typeof(Info_XX_903_DUI_2011))]
    public class Field_XX_903_An2011 : ValueTaggedField
    {
        public Field_XX_903_An2011()
        {
            // this constructor is required for XML Serialization
        }

        public Field_XX_903_An2011(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Builds a new DUI description from RecordType on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_XX_903_DUI_2011(RecordType); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(Format());
        }

        public Result Format()
        {
            // Produces a label such as "2.903-Value" for record type 2 and field 903, with the
            // field number padded to three digits.
            string tag = string.Format("{0}.{1:000}-Value", RecordType, FieldNumber);
            eResult res = eResult.Ok;
            string msg;

            byte[] data = SubFieldUtilities.GetSingleInformationItem(this).Data;
            string dataStr = GetValueString(true);
            string test = string.Format("{0}: {1} Is Valid DUI Format", tag, dataStr);

            // Empty data is caught first, so data[0] is never read on empty input.
            if (data.Length == 0)
            {
                res = eResult.Error;
                msg = "No Data";
            }
            else if (data[0] == (byte)'M') // MAC
            {
                msg = string.Format("First Byte Is ASCII Value M, MAC Format: Data Type Hex and Data Length EQ {0}.", 13);
                // The 13-character check only sets res here; its Result is not added to Results.
                Result temp = FieldLevelTester.CharCountEquals(this, 13, false);
                if (temp.Results == eResult.Error)
                {
                    res = eResult.Error;
                }
                // Tests every byte after the 'M'. For example, "M0123456789AB" has 13 characters
                // and 12 hex digits, so both checks pass and res stays Ok.
                bool dataTypeHex = Ascii.AllHex(data.SubSection(1, (uint)data.Length - 1));
                if (!dataTypeHex)
                {
                    res = eResult.Error;
                }
            }
            else if (data[0] == (byte)'P')
            {
                msg = string.Format("First Byte Is ASCII Value P, Processor ID: Data Length GTE {0}, LTE {1}.", 13, 16);
                Result temp = InformationItemLevelTester.CharCountRange(SubFieldUtilities.GetSingleInformationItem(this), 13, 16);
                Results.Add(temp);
                Results.Add(ConditionalTests.TestConditional(tag, new CondValueTest(new Opaque(), this, ValueDescriptions, false)));
                // In this branch res is the range check's outcome alone; the conditional test is
                // recorded but does not change res.
                res = temp.Results;
            }
            else
            {
                msg = string.Format("First Byte Must Be ASCII Value {0} OR {1}.", (byte)'M', (byte)'P');
                res = eResult.Error;
            }

            return new Result(eLevel.L1, test, res, msg);
        }
    }
}
