using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields
{
    /// <summary>
    /// Logical Record Length
    /// </summary>
    public class Field_08_001 : BinaryField
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_08_001()
        {
        }

        /// <summary>
        /// Constructor, Takes a List of bytes and the Current Index,
        /// updates the Index for the Next IField
        /// </summary>
        /// <param name="data">List of bytes that are the raw data of the ANSI/PELSALIO File</param>
        /// <param name="index">Current Index of which byte is to be read from the List</param>
        public Field_08_001(IList<byte> data, uint index)
        {
            Name = "Logical Record Length";
            Abbreviation = "LEN";
            RecordType = 8;
            FieldNumber = 1;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;

            // The record length is the 4 bytes starting at index. The index is passed by value, so
            // the caller must advance its own position by 4.
            BinaryInformationItem infItem = new BinaryInformationItem(
                ByteUtilities.SubSection(data, index, 4, false));
            BinarySubField subField = new BinarySubField();
            subField.InformationItems.Add(infItem);
            SubFields = new List<SubField> {subField};
            // The implicit BinaryField constructor has already run, so these assignments replace
            // its name and lists.
            Results = new List<Result>();
        }

        #endregion
    }
}
