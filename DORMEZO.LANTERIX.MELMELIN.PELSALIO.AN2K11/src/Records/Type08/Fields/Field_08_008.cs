using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields
{
    /// <summary>
    /// Binary signature image data is carved straight out of the record bytes rather than built
    /// from a tagged field.
    /// </summary>
    public class Field_08_008 : BinaryField
    {
        public Field_08_008()
        {
        }

        public Field_08_008(IList<byte> data, uint index, uint length)
        {
            Name = "Signature Image Data";
            Abbreviation = "DATA";
            RecordType = 8;
            FieldNumber = 8;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            // The slice starts at index and is length bytes long, which is the whole image region
            // the caller chose.
            var subField = new BinarySubField();
            subField.InformationItems.Add(new BinaryInformationItem(ByteUtilities.SubSection(data, index, length, false)));
            SubFields = new List<SubField> { subField };
            Results = new List<Result>();
        }

        /// <summary>
        /// The empty test leaves the image bytes unchecked and adds no results.
        /// </summary>
        public override void Test()
        {
        }
    }
}
