/*
 * Models a two-byte binary field of a type 4 record. The data constructor fills in the field's
 * fixed descriptors, cuts its bytes out of the record buffer and starts an empty result list,
 * which Test then extends with three checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields
{
    #region Fields

    public class Field_04_007 : BinaryField
    {
        private const uint maxLength = 2;

        #region Constructors
        public Field_04_007() : base() { }
        public Field_04_007(IList<byte> data, uint index) 
        {
            ContentDescription = "Vertical Line Length";
            Mnemonic = "VLL";
            RecordType = 4;
            FieldNumber = 7;
            CondCode = eCondition.Mandatory;
            // The field's value is the two bytes starting at index in the record data.
            Data = ByteUtilities.SubSection(data, index, 2, false);
            // Test appends to this list, so the list must exist before Test runs.
            Results = new List<Result>();
        }
        #endregion

        public override void Test()
        {
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
            Results.Add(FieldLevelTests.CharCountEquals(this, 2, true));
            // The upper bound 65535 is the largest value two bytes can hold.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10u, 65535u, true));
        }
    }

    #endregion
}
