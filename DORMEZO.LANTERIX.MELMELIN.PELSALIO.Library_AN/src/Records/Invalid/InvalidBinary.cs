using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    /// <summary>
    /// Binary record type that must not appear; Test always reports a fatal result, and parsing
    /// keeps only the length field and one block with the rest.
    /// </summary>
    public class InvalidBinary : BinaryRecord
    {
        /// <summary>
        /// Restriction that applies to the record.
        /// </summary>
        protected string Restriction;

        /// <summary>
        /// Default constructor
        /// </summary>
        public InvalidBinary()
        {
            Description = "Invalid";
        }

        /// <summary>
        /// Constructor used when received data in meeting base library expectation.
        /// </summary>
        /// <param name="data">data stream/file of record</param>
        /// <param name="recType">Record Type belonging to the data</param>
        public InvalidBinary(byte[] data, uint recType)
        {
            this.Data = data;
            this.RecordType = recType;
            Description = "Invalid";
            Restriction = "must not be present in the transaction";
        }

        /// <summary>
        /// Test the record.
        /// </summary>
        public override void Test()
        {
            // For example, type 7 reads "Record Type (7) is Invalid in the base standard, and must
            // not be present in the transaction."
            string note = string.Format("Record Type ({0}) is {1} in the base standard, and {2}.", RecordType, Description, Restriction);
            Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Critical, note));
        }

        /// <summary>
        /// This method parses the data of the invalid binary record type it is significantly 
        /// different than the regular BinaryRecordTypeParse (the base class's Refine method). 
        /// It is called by Parse.  It is still genertating of binary fields and puts all the 
        /// fields into an field array of byte arrays.
        /// </summary>
        /// <param name="data">Data.</param>
        protected override void Refine(byte[] data = null)
        {
            // Before we drill into the data, let us get a copy of it.
            byte[] bytes = data ?? this.Data;

            uint start = 0;// Start of array to be used for the field

            uint length = 0;// Length of the bytes in record

            uint distance = 4;// Distance of nearest separator of the field

            // First Field will parse the record length and try to balance it against the overall record length in
            // the parse/initilize routine. 
            if ((length + distance) > bytes.Length) return;
            // The first 4 bytes are kept as field 1, the record length.
            var interpreter = new BinaryField(bytes, start, distance, distance) { FieldNumber = 1, RecordType = this.RecordType };
            this.Fields.Add(interpreter); // Add the field to the list
            start = start + distance;
            length = length + distance;

            //if its a very small file then its done, otherwise proceed
            if (length < bytes.Length)
            {
                // Field number 0 marks the remainder as one block without field structure; for a
                // 100-byte record it spans 96 bytes.
                long remDistance = bytes.Length - length;
                distance = (uint)((remDistance >= 0) ? remDistance : 0);
                interpreter = new BinaryField(bytes, start, distance, distance) { FieldNumber = 0, RecordType = this.RecordType };
                this.Fields.Add(interpreter); // Add the field to the list
            }
        }
    }
}
