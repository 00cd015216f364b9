/*
 * Builds the binary Type-4 field from raw record bytes instead of from a parsed tagged field. The
 * constructor takes maxLength bytes at the given index into one information item inside one
 * subfield. Test checks that the item is binary, exactly maxLength long, and holds 0 or 1.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
    public class Field_04_005 : BinaryField
    {
        /// <summary>
        /// Used both to slice the bytes and as the exact length Test expects, so the two stay in
        /// step.
        /// </summary>
        private const uint maxLength = 1;
        
        public Field_04_005()
            : base()
        {
            
        }

        public Field_04_005(IList<byte> data, uint index)
            : base()
        {
            Name = "Image Scanning Resolution";
            Abbreviation = "ISR";

            RecordType = 4;
            FieldNumber = 5;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;

            // The slice starts at index, so the caller must pass the field's offset within the
            // record data.
            BinaryInformationItem sf1 = new BinaryInformationItem(ByteUtilities.SubSection(data, index, maxLength));
            BinarySubField sf = new BinarySubField();
            sf.InformationItems.Add(sf1);

            SubFields = new List<SubField>() { sf };
            // A fresh list, so this field's results start empty.
            Results = new List<Library.Classes.Result>();         
        }

        public override void Test()
        {
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));

            // Inclusive, so a byte of 0 or 1 passes and 2 fails.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0u, 1u, true));
        }

    }
}
