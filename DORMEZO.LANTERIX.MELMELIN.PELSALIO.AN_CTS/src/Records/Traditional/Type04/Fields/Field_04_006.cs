using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields
{
    /// <summary>
    /// This mandatory field specifies the number of bytes per scan line, the number of bytes between the starts of known horizontally adjacent pixels of a given logical record.
    /// </summary>
    public class Field_04_006 : BinaryField
    {
        public Field_04_006() { }

        /// <summary>
        /// Copies a fixed two-byte slice starting at index; the slice is always the length the
        /// tests expect.
        /// </summary>
        public Field_04_006(IList<byte> data, uint index)
        {
            //Inherited
            ContentDescription = "Horizontal Line Length";
            Mnemonic = "HLL";
            RecordType = 4;
            FieldNumber = 6;
            CondCode = eCondition.Mandatory;

            //Unique
            Data = ByteUtilities.SubSection(data, index, maxLength);
            // Results start empty here rather than being inherited, since this binary field is not
            // built from a parsed field.
            Results = new List<Result>();
        }

        #region Testing

        public override void Test()
        {
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
            // Two bytes exactly, matching the slice taken in the constructor.
            Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));
            // Value must be at least 10 and fits in the two-byte unsigned range up to 65535.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, (uint) 10, (uint) UInt16.MaxValue, true));
        }
        #endregion

        #region Constants

        private const uint maxLength = 2;
        #endregion
    }
}
