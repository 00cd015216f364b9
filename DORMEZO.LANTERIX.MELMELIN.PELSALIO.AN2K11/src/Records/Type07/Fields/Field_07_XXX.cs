using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type07.Fields
{
    /// <summary>
    /// Class for Type 07, Field xxx: User-defined Field
    /// </summary>
    public class Field_07_XXX : BinaryField
    {
        #region Constructors

        /// <summary>
		/// Creates a new instance of 07.xxx
		/// </summary>
		public Field_07_XXX() { }

		/// <summary>
		/// Creates a new instance of 07.xxx
		/// </summary>
		/// <param name="data">Byte collection data</param>
		/// <param name="index">Value to start at</param>
		/// <param name="length">Number of bytes to take</param>
		public Field_07_XXX(IList<byte> data, uint index, uint length)
        {
            // Base Definition
            this.Name = "User-defined Field";
            this.Abbreviation = "UDF";
            this.Condition = eCondition.Unknown;
            this.RecordType = 07;
            this.FieldNumber = 003;
            this.Structure = eFieldStructure.Binary;

            // Special Method
            BinaryInformationItem item = new BinaryInformationItem(Library.ByteUtilities.SubSection(data, index, length));
            // The whole byte range becomes one item in one subfield, so tests that expect a
            // subfield and item layout can walk it.
            BinarySubField sf = new BinarySubField();
            sf.InformationItems.Add(item);
            // This replaces any existing subfield list, leaving exactly one subfield.
            this.SubFields = new List<Classes.Tagged.SubField> { sf };
            // Results starts empty so later tests can add to it.
            this.Results = new List<Result>();
            // End Special
        }

        #endregion
    }
}
