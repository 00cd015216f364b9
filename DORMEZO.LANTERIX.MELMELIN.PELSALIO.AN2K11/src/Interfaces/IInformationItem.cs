using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces
{
    /// <summary>
    /// One value inside a subfield, which keeps its own Results separate from those of its field.
    /// </summary>
    public interface IInformationItem
    {
        /// <summary>
        /// Data holds the raw bytes; DataString holds the same value as text.
        /// </summary>
        byte[] Data { get; set; }
        /// <summary>
        ///     The infomation item data as a string
        /// </summary>
        string DataString { get; set; }
        string Mnemonic { get; set; }
        string Description { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Length gives the size of this single item's value.
        /// </summary>
        UInt32 Length { get; set; }
        eOverallResult OverallResult { get; set; }
        List<Result> Results { get; set; }

        /// <summary>
        /// Parent record type ( 1.009.001 )
        /// </summary>
        UInt32 ParentRecordType { get; set; }

        /// <summary>
        /// Parent field number ( 1.009.002 )
        /// </summary>
        UInt32 ParentFieldNumber { get; set; }
        /// <summary>
        /// Provide a string representation of the object.
        /// </summary>
        /// <returns>string representation of the object.</returns>
        string ToString();
        /// <summary>
        /// Test the information item against the specification.
        /// </summary>
        void Test();
    }
}
