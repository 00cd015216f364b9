using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces
{
    /// <summary>
    /// Shared contract for tagged and binary fields; Field_08_002 fills it with one binary subfield
    /// holding one item.
    /// </summary>
    public interface IField
    {
        string Abbreviation { get; set; }
        eCondition Condition { get; set; }
        /// <summary>
        /// The numeric field number; FieldNumberRaw keeps the bytes as they were read.
        /// </summary>
        UInt32 FieldNumber { get; set; }
        /// <summary>
        ///     The raw decimal value of the field number.  Field 6 = 0x06
        /// </summary>
        List<byte> FieldNumberRaw { get; set; }
        /// <summary>
        ///     The length of the field value, also called the data length (LEN), excluding separators (7.2.7.7).
        /// </summary>
        UInt32 Length { get; set; }
        /// <summary>
        ///     The total length of the field including formatting characters (7.2.7.7).
        /// </summary>
        UInt32 LengthAllTags { get; set; }
        /// <summary>
        /// Name is the full field name, such as "Native Scanning Resolution", while Abbreviation
        /// holds the short form, such as "NSR".
        /// </summary>
        string Name { get; set; }
        eOverallResult OverallResult { get; set; }
        /// <summary>
        /// Field_01_011 overrides this to work it out from the subfields rather than storing it.
        /// </summary>
        bool ProperShape { get; set; }
        /// <summary>
        /// Unsigned here but signed (Int32) on IRecord, so comparing the two needs a cast.
        /// </summary>
        UInt32 RecordType { get; set; }
        /// <summary>
        /// Results returned from testing the field
        /// </summary>
        List<Result> Results { get; set; }
        /// <summary>
        ///     A list of subfields parsed from the field.
        /// </summary>
        List<SubField> SubFields { get; set; }
        string Title { get; set; }
        /// <summary>
        ///     The structure of the field (Table 5)
        /// </summary>
        eFieldStructure Structure { get; set; }
        /// <summary>
        /// Test the field against the specifications.
        /// </summary>
        void Test();
        /// <summary>
        /// Return a string representation of the field.
        /// </summary>
        /// <returns>string representation of the field.</returns>
        string ToString();
        /// <summary>
        /// Provide a abbreviated string representation of the data, showing only tests that ended in an error.
        /// </summary>
        /// <returns>string representation of the field, showing only tests that ended in an error.</returns>
        string ToStringErrorsOnly();
        /// <summary>
        /// Write the fields byte representation for writing to a file.
        /// </summary>
        /// <returns>byte array of the field</returns>
        List<byte> Write();
    }
}
