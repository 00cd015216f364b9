/*
 * Vertical line length field of a type 4 binary record, built straight from raw record bytes. The
 * two bytes starting at index become one binary information item inside one subfield. Test records
 * three checks on them: binary content, exactly two bytes, and a value from 10 to 65535.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
    public class Field_04_007 : BinaryField
    {
        #region fields

        private const uint maxLength = 2;

        #endregion

        #region constructors
        public Field_04_007 ()
        {
        }

        public Field_04_007 (IList<byte> data, uint index)
        {
            Name = "Vertical Line Length";
            Abbreviation = "VLL";

            RecordType = 4;
            FieldNumber = 7;

            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary; // 9.10.18 : 4

            BinaryInformationItem item001 = new BinaryInformationItem (ByteUtilities.SubSection (data, index, 2, false));

            BinarySubField sf1 = new BinarySubField ();
            sf1.InformationItems.Add (item001);

            SubFields = new List<SubField>
            {
               sf1
            };

            // This constructor takes no base field, so the results list is created here before
            // Test adds to it.
            Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        }

        #endregion
        
        #region methods

        public override void Test ()
        {
            Results.Add (FieldLevelTests.CharType (this, eCharType.Binary));
            Results.Add (FieldLevelTests.CharCountEquals (this, 2, true));
            // 65535 is the largest unsigned value two bytes can hold, so this upper bound matches
            // the two-byte length checked just above.
            Results.Add (FieldLevelTests.ValueInclusiveRange (this, (uint) 10, (uint) 65535, true));
        }
        #endregion
    }
}
