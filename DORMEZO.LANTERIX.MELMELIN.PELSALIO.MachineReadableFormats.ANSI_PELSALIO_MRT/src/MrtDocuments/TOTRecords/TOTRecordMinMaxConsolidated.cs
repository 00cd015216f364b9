using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords
{
    /// <summary>
    /// The record count requirement of one record type in one TOT. Several TOTRecord entries with
    /// the same TOT and record number add up: Min and Max are the sums of their Record_Min and
    /// Record_Max.
    /// </summary>
    [Serializable]
    public class TOTRecordMinMaxConsolidated
    {
        public uint Min { get; protected set; }
        public uint Max { get; protected set; }
        public List<TOTRecord> TOTRecords { get; protected set; }

        public TOTRecordMinMaxConsolidated(List<TOTRecord> totRecords)
        {
            TOTRecords = totRecords;
            Min = (uint)totRecords.Sum(r => r.Ele_Record_Min == null ? 0 : r.Ele_Record_Min.Value);
            Max = (uint)totRecords.Sum(r => r.Ele_Record_Max == null ? 0 : r.Ele_Record_Max.Value);
        }

        /// <summary>
        /// Groups the records of each TOT by record number.
        /// </summary>
        public static Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> GenerateConsolidatedRequirements(
            Dictionary<string, List<TOTRecord>> totRecords)
        {
            var result = new Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>>();
            foreach (var kvp in totRecords)
            {
                result[kvp.Key] = kvp.Value.Where(r => r.Ele_RecordNum != null)
                    .GroupBy(r => r.Ele_RecordNum.Value)
                    .ToDictionary(g => g.Key, g => new TOTRecordMinMaxConsolidated(g.ToList()));
            }
            return result;
        }
    }
}
