using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
    /// <summary>
    /// Class for Type 04, Field 006: Horizontal Line Length
    /// </summary>
    public class Field_04_006 : BinaryField
    {
        #region Constants

        /// <summary>
        /// The max length this binary field can be
        /// </summary>
        private const uint maxLength = 2;

        #endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of 04.006
		/// </summary>
		public Field_04_006() { }

		/// <summary>
		/// Creates a new instance of 04.006
		/// </summary>
		/// <param name="data">Byte collection of data</param>
		/// <param name="index">Index to start at</param>
		public Field_04_006(IList<byte> data, uint index)
        {
            // Base Definition
            this.Name = "Horizontal Line Length";
            this.Abbreviation = "HLL";
            this.RecordType = 4;
            this.FieldNumber = 6;
            // Mandatory: a binary record without this field is expected to fail.
            this.Condition = eCondition.Mandatory;
            this.Structure = eFieldStructure.Binary;

            // Special Method
            BinaryInformationItem item = new BinaryInformationItem(Library.ByteUtilities.SubSection(data, index, maxLength));
            // Exactly maxLength bytes are taken from index. For example, index 10 yields bytes 10
            // and 11. The length test then checks for exactly 2 bytes, and the range test for 10
            // to 65535. 65535 is the largest value two bytes can hold.
            BinarySubField sf = new BinarySubField();
            sf.InformationItems.Add(item);
            this.SubFields = new List<Classes.Tagged.SubField> { sf };
            // Results starts empty. The Test below neither calls base.Test nor checks shape first.
            this.Results = new List<Result>();
            // End Special
        }

        #endregion

		#region Test Methods

		/// <summary>
		/// Performs all tests on this field
		/// </summary>
		public override void Test()
		{
			// Type Binary
			this.Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));

			// Length is 2 bytes
			this.Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));

			// Range must be between 10 and 65535
			this.Results.Add(FieldLevelTests.ValueInclusiveRange(this, (uint)10, (uint)65535, true));
		}

		#endregion
    }
}
