/*
 * Builds the mandatory binary IDC field of a Type-8 record and tests it. The data constructor
 * fixes the field's identity (record 8, field 2) and wraps a section of the input, taken at index,
 * in one information item inside one binary subfield. Test runs the base tests first and then
 * appends a check that the value lies in 0 to 99. The parameterless constructor sets none of this.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields
{
    /// <summary>
    /// 8.2 Information Designation Code
    /// </summary>
    public class Field_08_002 : BinaryField
    {
        public Field_08_002()
        {
        }

        /// <summary>
        /// 8.2 Information Designation Code
        /// </summary>
        public Field_08_002(IList<byte> data, UInt32 index)
        {
            Name = "Information Designation Character";
            Abbreviation = "IDC";
            RecordType = 8;
            FieldNumber = 2;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            // SubSection is given index as the start and 1 as its length argument.
            var infoItem = new BinaryInformationItem(ByteUtilities.SubSection(data, index, 1));
            var subField = new BinarySubField();
            subField.InformationItems.Add(infoItem);
            SubFields = new List<SubField>() {subField};

            // Results starts empty here so that Test can append to it.
            Results = new List<Result>();
        }

        public override void Test()
        {
            base.Test();
            // Inclusive bounds, so 0 and 99 pass and 100 fails.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99));
        }
    }
}
