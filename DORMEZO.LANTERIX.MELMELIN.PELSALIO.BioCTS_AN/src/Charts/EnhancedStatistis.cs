using System;
using System.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Charts
{
    public class EnhancedStatistics
    {
        public EnhancedStatistics(String path)
        {
            Records = new List<StatisticArea>();
            Fields = new List<StatisticField>();
            Path = path;
        }

        public String Path { get; set; }

        public List<StatisticField> Fields;

        public List<StatisticArea> Records;

        /// <summary>
        /// Lists are printed in their current order, so call PrepData first for sorted output. With
        /// both lists empty, only the two headings and the divider appear.
        /// </summary>
        public override String ToString()
        {
            /* Record Type Errors */
            String finalString = Records
                .ToList()
                .Aggregate("Breakdown of Errors Per Record Type:\n",
                (Current, record) => Current +
                    String.Format("There are {0} errors in Record Type {1}\n",
                    record.NumberOfErrors,
                    record.RecordType)
                );

            finalString += "\n----------------------------------\n\n";

            /* Per Field Errors */
            finalString += "Breakdown of Errors Per Field:\n";
            return Fields
                .ToList()
                .Aggregate(finalString,
                (Current, fld) => Current +
                    String.Format("The Field {0}.{1} has {2} errors.\n",
                    fld.RecordType,
                    fld.FieldNumber,
                    fld.NumberOfErrors)
                );
        }

        public void PrepData()
        {
            // Areas are ordered by RecordType through CompareTo, so the whole-transaction entry
            // with type 0 precedes record types above 0.
            Records.Sort();
            Fields.Sort();
        }

        /// <summary>
        /// Scans a TraditionalTransaction and populates the EnhancedStatistics' Record and Field
        /// report data for further analysis.
        /// </summary>
        /// <param name="input"> The TraditionalTransaction being analyzed. </param>
        public void Scan(TraditionalTransaction input)
        {
            /* Start Off With Whole-Transaction Errors */
            Records.Add(new StatisticArea(0, "Non Record Specific")
            {
                NumberOfErrors = ResultListAnalysis
                              .GetCountOfResultType(input.Results, eResult.Error)
            });

            /* Scan Record Errors */
            foreach (var rec in input.Records)
            {
                // Each record gets its own entry rather than one per type, so two records of the
                // same type give two rows.
                StatisticArea counting = new StatisticArea((Int32)rec.RecordType)
                {
                    NumberOfErrors = rec.TotalErrorResults
                };
                Records.Add(counting);

                /* Scan Field Errors */
                foreach (var fld in rec.Fields)
                {
                    // Field tallies are keyed by record type and field number, so the same field
                    // in repeated records adds to one entry. Calling Scan again keeps adding to
                    // existing tallies and appends more areas.
                    AddOrIncrement_Field((Int32)rec.RecordType,
                                                fld.FieldNumber,
                                                fld.OverallResult);
                }
            }
        }

        private void AddOrIncrement_Field(Int32 rt, UInt32 fn, eOverallResult result)
        {
            /* Check if this Field's Count Already Exists */
            StatisticField record = null;
            foreach (var statistic in Fields.ToList())
            {
                if (statistic.RecordType == rt && statistic.FieldNumber == fn)
                {
                    record = statistic;
                }
            }

            /* Create a New Record if We Don't Have One (duh) */
            if (record == null)
            {
                // The entry is created before the result is checked, so a field whose result is
                // neither ERROR nor PASS still appears with zero counts.
                record = new StatisticField(rt, fn);
                Fields.Add(record);
            }

            /* Increment It (because we /know/ we now have one) */
            if (result == eOverallResult.Fail)
            {
                record.NumberOfErrors++;
            }
            else if (result == eOverallResult.Pass)
            {
                record.NumberOfPass++;
            }
        }
    }

    public class StatisticArea : IComparable
    {
        private const String DefaultName = "Record Type";

        public StatisticArea(Int32 rt, String alternateName = DefaultName)
        {
            RecordType = rt;
            NumberOfErrors = 0;
            NumberOfPass = 0;
            Name = alternateName;
        }

        /// <summary>
        /// The Numer of ERROR ResultTypes
        /// </summary>
        public Int32 NumberOfErrors { get; set; }

        /// <summary>
        /// The Number of PASS ResultTypes
        /// </summary>
        public Int32 NumberOfPass { get; set; }

        /// <summary>
        /// The Name of the Row or Column in the DataGrid.
        /// </summary>
        public String Record
        {
            get
            {
                // A default-named area shows as "Record Type 14" for RecordType 14, while an area
                // given another name shows that name alone, such as "Non Record Specific".
                return Name == DefaultName
                     ? String.Format("{0} {1}", Name, RecordType)
                     : Name;
            }
        }

        /// <summary>
        /// The Record Type of this 'Area' of the report.
        /// </summary>
        public Int32 RecordType { get; set; }

        private String Name { get; set; }

        public Int32 CompareTo(Object obj)
        {
            StatisticArea other = obj as StatisticArea;
            if (other != null)
            {
                if (this.RecordType < other.RecordType)
                {
                    return -1;
                }
                else return 1;
            }

            // A null argument or any object that is not a StatisticArea ends up here.
            throw new ArgumentException("object is not a StatisticArea");
        }
    }
}
