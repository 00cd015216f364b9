/*
 * Defines the mandatory binary image-data field of record type 4. It stores a byte slice of the
 * record as one information item inside one subfield, and it checks that the field has a binary
 * character type.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
    public class Field_04_009 : BinaryField
    {
        /// <summary>
        /// This constructor leaves Name, SubFields and Results unset, so calling Test on such an
        /// instance relies on whatever the base class initializes.
        /// </summary>
        public Field_04_009()
            : base()
        {

        }

        /// <summary>
        /// The slice is taken from data starting at index and running for length bytes. Its
        /// position depends on the caller, since this class does no offset arithmetic.
        /// </summary>
        public Field_04_009(IList<byte> data, uint index, uint length)
            : base()
        {
            Name = "Image Data";
            Abbreviation = "DATA";
            RecordType = 4;
            FieldNumber = 9;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            BinaryInformationItem i001 = new BinaryInformationItem(ByteUtilities.SubSection(data, index, length, false));
            BinarySubField general = new BinarySubField();
            general.InformationItems.Add(i001);
            SubFields = new List<SubField>() { general };
            Results = new List<Result>();
        }

        public override void Test()
        {
            // Each call appends a new result, so running Test twice on one instance leaves
            // duplicate entries in Results.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary, null));
        }
    }
}
