using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces
{
    /// <summary>
    /// IRecord aggregates <b>Type-1</b> information from all <b>ANS/PELSALIO-MELMELIN-1-2000</b> records (5.4).  In addition to providing a common interface and data sets, all <b>Type-1 </b>tests are contained within <see cref="IRecord"/>.  These tests include both test for correctness and completeness.
    /// </summary>
    public interface IRecord
    {
        /// <summary>
        /// Data holds the whole record's bytes, from which Parse builds Fields.
        /// </summary>
        byte[] Data { get; set; }
        /// <summary>
        /// Description per the standard.
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Title per the standard.
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Fields are kept in record order, and a field number may appear more than once, so use
        /// GetAllFieldsByNumber when repeats matter.
        /// </summary>
        List<Field> Fields { get; set; }
        /// <summary>
        /// Information Designation Code (IDC). Record type 1.003 of every record is IDC = RecordIndex(Zero based index of Type-1 ,all record start = 1.003, others =1.002)
        /// </summary>
        UInt32 IDC { get; set; }
        /// <summary>
        /// Length is the byte length of the record.
        /// </summary>
        UInt32 Length { get; set; }
        eOverallResult OverallResult { get; set; }
        /// <summary>
        /// Signed here, unlike the UInt32 RecordType on IField, so casts are needed where the two
        /// are compared.
        /// </summary>
        Int32 RecordType { get; set; }
        /// <summary>
        /// Record-level results, kept separate from the Results lists of each field.
        /// </summary>
        List<Result> Results { get; set; }
        /// <summary>
        /// ImageFormat and FormattedImage apply to records that carry image data.
        /// </summary>
        eImageFormat ImageFormat { get; set; }
        ImageClass FormattedImage { get; set; }
        /// <summary>
        /// Returns all fields of the given number in the record
        /// </summary>
        /// <param name="fldNum">Tag (field) number to search for</param>
        /// <returns></returns>
        List<Field> GetAllFieldsByNumber(UInt32 fldNum);
        /// <summary>
        ///  Returns the field at the given index (1 based) in the record
        /// </summary>
        /// <param name="fldPos">Index of field to find</param>
        /// <returns></returns>
        Field GetFieldByPosition(Int32 fldPos);
        /// <summary>
        /// Returns the first occurrence of the field of the given number in the record
        /// </summary>
        /// <param name="fldNum">Tag (field) number to search for</param>
        /// <returns></returns>
        Field GetFirstOccurrenceByNumber(UInt32 fldNum);
        /// <summary>
        /// Returns the nth occurrence of the field of the given number in the record, where n is zero indexed
        /// </summary>
        /// <param name="fldNum">Tag (field) number to search for</param>
        /// <param name="n">O based index of field number to retrieve</param>
        /// <returns></returns>
        Field GetNthOccurrenceByNumber(UInt32 fldNum, int n);
        /// <summary>
        /// Parse the record and all of it's tags.
        /// </summary>
        void Parse();
        /// <summary>
        /// Test the record against the specification.
        /// </summary>
        void Test();
        /// <summary>
        /// Return a string representation of the record.
        /// </summary>
        /// <returns>string representation of the record.</returns>
        string ToString();
        /// <summary>
        /// Provide a abbreviated string representation of the data, showing only tests that ended in an error.
        /// </summary>
        /// <returns>string representation of the record, showing only tests that ended in an error.</returns>
        string ToStringErrorsOnly();
        /// <summary>
        /// Write the records's byte representation for writing to a file.
        /// </summary>
        /// <returns>byte array of the record</returns>
        List<byte> Write();
    }
}
