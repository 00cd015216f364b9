/*
 * Parses and validates signature-image records. The raw bytes go to the constructor, and Parse
 * splits them into seven fixed-width header fields followed by the image data, adding each to
 * Fields. Parse must run before Test, because Test, GetFieldByPosition and IDC all read the Fields
 * list that Parse fills.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08
{
    /// <summary>
    /// Each concrete field class is listed here so XmlSerializer can handle instances that are held
    /// in the record's base-typed Fields list.
    /// </summary>
    [XmlInclude(typeof(Field_08_006))]
    [XmlInclude(typeof(Field_08_005))]
    [XmlInclude(typeof(Field_08_001))]
    [XmlInclude(typeof(Field_08_002))]
    [XmlInclude(typeof(Field_08_003))]
    [XmlInclude(typeof(Field_08_008))]
    [XmlInclude(typeof(Field_08_004))]
    [XmlInclude(typeof(Field_08_007))]
    public class Type08 : BinaryRecord
    {

        public Type08()
            : base()
        {
            Description = "Signature image";
            RecordType = 8;
        }

        public Type08(byte[] input)
            : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            // Header widths are 4 bytes for field 1, then 1 byte each for fields 2 to 5, then 2
            // bytes each for fields 6 and 7. This puts the image data at offset 12.
            uint index = 0;

            Field_08_001 f001 = new Field_08_001(Data, index);
            Fields.Add(f001);
            index += 4;

            Fields.Add(new Field_08_002(Data, index));
            index += 1;

            Fields.Add(new Field_08_003(Data, index));
            index += 1;

            Fields.Add(new Field_08_004(Data, index));
            index += 1;

            Fields.Add(new Field_08_005(Data, index));
            index += 1;

            Fields.Add(new Field_08_006(Data, index));
            index += 2;

            Fields.Add(new Field_08_007(Data, index));
            index += 2;

            // The record length is read from the parsed field 1. The image length is that value
            // minus the 12 header bytes, giving 988 for a record length of 1000.
            uint recordLength = ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(f001));
            // A record length of 12 or less gives 0 rather than wrapping the unsigned subtraction
            // to a huge value.
            uint length = recordLength > 12 ? recordLength - 12 : 0;
            uint dataCount = (uint)Data.Count();
            // The length is clamped to the bytes actually present. For example, with 500 bytes in
            // Data and a declared length of 988, only 488 bytes are taken.
            uint available = dataCount > index ? dataCount - index : 0;
            if (length > available)
                length = available;

            Fields.Add(new Field_08_008(Data, index, length));


        }


        public override void Test()
        {
            // Record-level results are appended only after the base tests and each field's own
            // Test have run.
            base.Test();
            // Perform field validation
            foreach (Field field in this.Fields)
                field.Test();

            Results.Add(RecordLevelTests.BinaryRecordHeaderEqLength(this));

            Results.Add(RecordLevelTests.Field001First(this.GetFieldByPosition(1)));

            Results.Add(RecordLevelTests.Field002Exists(this));

            Results.Add(RecordLevelTests.Field002Second(this.GetFieldByPosition(2)));

            // Adds one result for each common field number from 995 to 999, each checked against
            // this record's Fields.
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 995, "xx.995-RecordTypes"));
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 996, "xx.996-RecordTypes"));
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 997, "xx.997-RecordTypes"));
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 998, "xx.998-RecordTypes"));
            Results.Add(RecordLevelTests.CommonFieldNotPresent(this.Fields, 999, "xx.999-RecordTypes"));
        }
    }
}
