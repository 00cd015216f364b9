/*
 * Declares what a traditional record under test exposes: its list of traditional fields, the
 * transaction that owns it, its record-type description, a details string and a helper utility
 * object.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
    /// <summary>
    /// XmlInclude registers ResultMrt as a known type for XML serialization involving this
    /// interface.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests.ResultMrt))]
    public interface ITraditionalRecordMrt : IRecordMrt
    {
        List<TraditionalField> Fields { get; set; }

        TraditionalTransactionMrt ParentTransaction { get; set; }

        RecordDesc RecordDesc { get; set; }

        string RecordDetails { get; set; }

        /// <summary>
        /// This is the only member without a setter, so callers cannot replace the helper.
        /// </summary>
        TraditionalRecordMrtUtils TraditionalRecordMrtUtils { get; }
    }
}
