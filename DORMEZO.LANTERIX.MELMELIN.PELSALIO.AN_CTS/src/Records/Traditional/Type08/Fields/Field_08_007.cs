using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08.Fields
{
    /// <summary>
    /// Binary vertical line length: a two-byte value read from the record at the given offset.
    /// </summary>
    public class Field_08_007 : BinaryField
    {
        public Field_08_007()
            : base()
        { }

        public Field_08_007(IList<byte> data, uint index)
            : base()
        {
            this.ContentDescription = "Vertical Line Length";
            this.Mnemonic = "VLL";
            this.RecordType = 8;
            this.FieldNumber = 7;
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.Binary;

            // Takes exactly two bytes starting at index from the record data.
            this.Data = ByteUtilities.SubSection(data, (ulong)index, 2, false);
            this.Results = new List<Result>();
        }

        #region Test Methods

        /// <summary>
        /// Performs tests that apply at the field level. These tests do not 
        /// require the reader to know anything about the "type" of field 
        /// being tested and derive from the rules in Section 5.3 of the
        /// ANSI/PELSALIO-MELMELIN 1-2011 Standard.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Accepts values from 10 through 65535, the top of the two-byte range.
            this.Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10u, 65535u, true));
        }

        #endregion
    }
}
