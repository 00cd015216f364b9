/*
 * Reads the table of contents of a whole transaction. Parse finds tagged field 1.003 in the data
 * and turns each of its two-item subfields into a TableItem holding a record type and an IDC.
 * GetLengths then walks the data record by record and fills in each item's length. Test checks
 * that those lengths add up to the transaction size, and OverallResult, ToString and
 * ToStringErrorsOnly summarise the collected Results. Parse and Test both need the constructor
 * that takes data, and Parse must run first because it supplies the lengths that Test sums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TableOfContents
{
    public sealed class TocTable
    {
        /// <summary>
        /// Raw transaction bytes. They stay null after the parameterless or record-info-only
        /// constructor, and every method that reads them needs them set.
        /// </summary>
        private readonly byte[] _data;
        public List<TableItem> Contents;
        public List<Result> Results;
        /// <summary>
        /// Supplies the list of binary record types that GetLengths uses to choose a parser for
        /// each record.
        /// </summary>
        private IRecordInfo RecInfo { get; set; }

        public eOverallResult OverallResult
        {
            get
            {
                // With no results the state is Unknown. Any Error or CriticalError gives Failed,
                // and anything else gives Success, so a Warning alone still succeeds.
                if (Results.Count == 0)
                    return eOverallResult.Unknown;

                return Results.ToList().Any(result => result.Results == eResult.Error || result.Results == eResult.CriticalError)
            ? eOverallResult.Failed
            : eOverallResult.Success;
            }
        }

        public TocTable()
        {
            _data = null;
            Results = new List<Result>();
            Contents = new List<TableItem>();
        }

        public TocTable(IRecordInfo recInfo)
            : this()
        {
            RecInfo = recInfo;
        }

        public TocTable(IRecordInfo recInfo, byte[] data)
            : this(recInfo)
        {
            _data = data;
        }

        private Result Field01_003_Location(TaggedField field, string message = "", eResult result=eResult.CriticalError)
        {
            // Passes only for a non-null field that is record 1, field 3. Anything else gets the
            // severity the caller asks for, CriticalError by default.
            if (field == null || field.RecordType != 1 || field.FieldNumber != 3)
                return new Result(eLevel.Record, "Field 1.003 Location", result, "");

            return new Result(eLevel.Record, "Field 1.003 Location", eResult.Pass, "");
        }

        private void GetLengths()
        {
            // Items are taken to appear in the same order as their records in the data. Offset
            // starts at 0 and grows by each record's length, so each record is read where the
            // previous one ended. For example, lengths 200 and 1500 put the third record at offset
            // 1700.
            var rts = new TaggedFieldParser(_data);
            var bfp = new BinaryFieldParser(_data);

            uint offset = 0;

            if (Contents == null)
                return;

            foreach (var temp in Contents)
            {
                if (RecInfo.BinaryTypes.ToList().Any(item => item == temp.RecordType))
                {
                    // For binary record types, the field read at the current offset with a size of
                    // 4 is decoded as an unsigned length.
                    BinaryField fld = bfp.GetFieldAt(4, offset);
                    uint length;
                    ByteUtilities.UnsignedValue(fld.Data, out length);
                    temp.Length = length;
                    offset += length;
                }
                else
                {
                    // For other record types, the tagged field at the current offset is read and
                    // its ASCII digits are converted to the length.
                    var fld = rts.GetFieldAt(offset);
                    uint length;
                    Ascii.ToNumber(SubFieldUtilities.GetData(fld), out length);
                    temp.Length = length;
                    offset += length;
                }
            }
        }

        private Result LengthTest()
        {
            // Sums the lengths as uint and compares the total with the byte count of the data. For
            // example, 200 + 1500 against 1700 bytes passes. A failure carries an explanation,
            // while a pass has empty text.
            var length = Contents.Aggregate<TableItem, uint>(0,
                    (current, ci) => current + ci.Length);

            var sb = new StringBuilder("The size of the transaction must be equal to the sum of the record lengths specified by each Record Header. ");
            var result = length == _data.Length;
            sb.Append(String.Format("The transaction size ({0} bytes) {1} the sum of the record lengths ({2} bytes)", _data.Length, result ? "equals" : "does not equal", length));
            if (length != _data.Length)
            {
                return new Result(eLevel.Transaction, "RecordLengthsEqualTransactionSize", eResult.Error, sb.ToString());
            }

            return new Result(eLevel.Transaction, "RecordLengthsEqualTransactionSize", eResult.Pass, "");
        }

        public void Parse()
        {
            // First probe: skips two fields and checks whether the third is 1.003. If it isn't,
            // only a Warning is recorded and the search goes on.
            var temp = new TaggedFieldParser( _data );
            temp.GetField();
            temp.GetField();
            var field1 = temp.GetField();

            Result location = Field01_003_Location(field1, "Field 1.003 Not In Position 3", eResult.Warning);
            Results.Add(location);

            // Scans again from the start until 1.003 is found or the data runs out. When the field
            // was already third, the loop body never runs.
            temp = new TaggedFieldParser(_data);
            while (Field01_003_Location(field1).Results!= eResult.Pass && temp.CanParse())
            {
                field1 = temp.GetField();
            }

            var loc = Field01_003_Location(field1);
            // When 1.003 is nowhere in the data, the earlier Warning is replaced by a single
            // CriticalError and Parse returns with Contents empty and no lengths read.
            if (loc.Results != eResult.Pass)
            {
                Results.Clear();
                Results.Add(loc);
                return;
            }

            foreach (SubField sf in field1.SubFields)
            {
                // Skips subfields that are null, that lack exactly two items, or whose type or IDC
                // item is empty.
                if (sf == null || sf.InformationItems.Count != 2) continue;

                InformationItem item1 = SubFieldUtilities.GetInformationItemAt(sf, 0);

                if (SubFieldUtilities.InformationItemIsNullOrEmpty(item1)) continue;

                uint type;

                Ascii.ToNumber(item1.Data, out type);

                InformationItem item2 = SubFieldUtilities.GetInformationItemAt(sf, 1);

                if (SubFieldUtilities.InformationItemIsNullOrEmpty(item2)) continue;

                uint idc;

                Ascii.ToNumber(item2.Data, out idc);

                // The length starts at 0 and is filled in by GetLengths.
                Contents.Add(new TableItem(type,0,idc));
            }

            GetLengths();
        }

        public void Test()
        {
            // Only adds the length check, because Parse has already added the 1.003 location
            // result.
            Results.Add( LengthTest() );
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("Total Bytes In File: {0}", _data.Length));
            sb.AppendLine(StringMarkup.HardBreak);
            foreach (var item in Contents)
            {
                sb.AppendLine(item.ToString());
            }
            sb.AppendLine(StringMarkup.HardBreak);
            sb.AppendLine();
            sb.AppendLine(ResultListFormatter.PrintResults(Results, false, "Table of Contents", true));
            sb.AppendLine(StringMarkup.HardBreak);
            return sb.ToString();
        }

        public string ToStringErrorsOnly()
        {
            var sb = new StringBuilder();
            sb.AppendLine( string.Format( "Total Bytes In File: {0}", _data.Length));
            sb.AppendLine(StringMarkup.HardBreak);
            foreach (var item in Contents)
            {
                sb.AppendLine(item.ToString());
            }
            sb.AppendLine(StringMarkup.HardBreak);

            sb.AppendLine();
            // The heading counts all results, but only Error and CriticalError entries are listed
            // beneath it. For example, one Warning and one Error give a count of 2 with one
            // bullet.
            sb.AppendLine(string.Format("Table of Contents Results ({0}):", Results.Count));
            sb.AppendLine(StringMarkup.HardBreak);
            foreach (var result in Results.Where(result => result.Results == eResult.CriticalError || result.Results == eResult.Error))
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine( string.Format("• {0}", result));
            }

            sb.AppendLine(StringMarkup.HardBreak);
            
            return sb.ToString();
        }
    }
}
