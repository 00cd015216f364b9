/*
 * Reads a file's table of contents. It finds field 1.003, turns each of its two-item subfields
 * into a table entry, then walks the file record by record to fill in each entry's byte length.
 * Callers run Parse before Test, because the length check sums the lengths Parse fills in. Every
 * check appends to the shared Results list, which OverallResult and both string views read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.TableOfContents
{
    /// <summary>
    /// PELSALIO class listed as "Table of Contents" 
    /// </summary>
    public class Table
    {
        /// <summary>
        /// Test and both string views read Data.Length, so they need the byte-array constructor
        /// rather than the parameterless one.
        /// </summary>
        private readonly Byte[] Data;
        /// <summary>
        /// Entries are kept in file order; GetLengths depends on this because each record's length
        /// is read where the previous records end.
        /// </summary>
        public List<TableItem> Contents = new List<TableItem>();
        public List<Result> Results;

        public eOverallResult OverallResult
        {
            get
            {
                // An empty list means nothing has been checked, and it is reported as None rather
                // than Pass.
                if (Results.Count == 0)
                {
                    return eOverallResult.None;
                }

                // Only Error and Critical results fail the table; warnings, such as a misplaced
                // 1.003, still count as a pass.
                return Results.Any(result => result.Results == eResult.Error || result.Results == eResult.Critical) ? eOverallResult.Fail : eOverallResult.Pass;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Table()
        {
            Data = null;
            Results = new List<Result>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Byte Array of the binary ansi/pelsalio file</param>
        public Table(Byte[] data)
        {
            Data = data;
            Results = new List<Result>();
        }

        /// <summary>
        /// Checks to make sure that the given field is field 1.003.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private static Result Field01_003_Location(IField field, string message = "", eResult result = eResult.Error)
        {
            // A null field, or any field other than record 1 field 3, gets the given severity,
            // which is Error by default.
            if (field == null || field.RecordType != 1 || field.FieldNumber != 3)
            {
                return new Result(eLevel.L2, "Field 1.003 Location", result, "");
            }

            return new Result(eLevel.L2, "Field 1.003 Location", eResult.Ok, "");
        }
        /// <summary>
        /// Keyed in on length field for the items and set the TableItem Length. 
        /// </summary>
        private void GetLengths()
        {
            TaggedFieldParser tp = new TaggedFieldParser(Data);
            BinaryFieldParser bp = new BinaryFieldParser(Data);

            // Byte offset where the current record starts, equal to the sum of all earlier
            // lengths; for example, lengths of 250 and 1200 put the third record at offset 1450.
            uint runningTotal = 0;

            if (Contents == null) return;
            foreach(TableItem tableItem in Contents)
            {
                if (RecordInfo.DepricatedTypes.Any(item => item == tableItem.RecordType))
                {
                    // Deprecated and binary records take their length from the binary parser's
                    // field at this offset, read as an unsigned byte value rather than as ASCII
                    // digits.
                    Field field = bp.GetFieldAt(4, runningTotal);
                    uint value = ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(field));

                    tableItem.Length = value;
                    runningTotal += value;
                }
                else if (RecordInfo.BinaryTypes.Any(item => item == tableItem.RecordType))
                {
                    Field field = bp.GetFieldAt(4, runningTotal);
                    uint value = ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(field));

                    tableItem.Length = value;
                    runningTotal += value;
                }
                else if (RecordInfo.TaggedTypes.Any(item => item == tableItem.RecordType))
                {
                    // Tagged records store their length as ASCII digits in the field found at the
                    // record start, so a value of "250" moves the offset forward by 250.
                    Field field = tp.GetFieldAt(runningTotal);
                    uint value = Ascii.ToNumber(SubFieldUtilities.GetData(field));

                    tableItem.Length = value;
                    runningTotal += value;
                }
                else
                {
                    // Types that appear in none of the lists are read as tagged, the same way as
                    // the branch above.
                    Field field = tp.GetFieldAt(runningTotal);
                    uint value = Ascii.ToNumber(SubFieldUtilities.GetData(field));

                    tableItem.Length = value;
                    runningTotal += value;
                }
            }
        }

        /// <summary>
        /// Compares the summed record lengths from the table to the size of the file
        /// </summary>
        /// <returns></returns>
        private Result LengthTest()
        {
            // The sum starts from zero as a uint. With entries of 250 and 1200, the file must be
            // exactly 1450 bytes to pass, and an empty table passes only for an empty file.
            uint length = Contents.Aggregate((uint)0, (current, ci) => current + ci.Length);
            if (length != Data.Length)
            {
                return new Result(eLevel.L2, "Size of File == Summation of Reported Lengths", eResult.Error, "");
            }
            return new Result(eLevel.L2, "Size of File == Summation of Reported Lengths", eResult.Ok, "");
        }

        /// <summary>
        /// Parses the Ansi/Pelsalio file and puts the records listed in field 1.003 in the table
        /// </summary>
        public void Parse()
        {
            TaggedFieldParser fp = new TaggedFieldParser(Data);
            // The first pass assumes the standard order and reads three fields from the start,
            // expecting the third to be 1.003.
            fp.GetField(); //get Field 1.001
            fp.GetField(); //get Field 1.002
			Field field = fp.GetField(); //get Field 1.003

            // A misplaced 1.003 is only a warning here; the search below still looks for the field
            // elsewhere.
            Result fieldTypeResult = Field01_003_Location(field, "Field 1.003 Not In Position 3", eResult.Warning);
            Results.Add(fieldTypeResult);

            // Restarting the parser lets the search scan from the first field. If the third field
            // was already 1.003, the loop body never runs.
            fp = new TaggedFieldParser(Data);
            while (Field01_003_Location(field, "").Results != eResult.Ok)
            {
                if (fp.CanParse())
                    field = fp.GetField();
                else
                    break;
            }

            // The field is checked again at Error severity because the loop can also stop when the
            // parser runs out of input.
            Result val03 = Field01_003_Location(field);

            if (val03.Results != eResult.Ok)
            {
                // Without 1.003 there is no table, so earlier results, including the position
                // warning, are dropped and only this failure is kept.
                Results.Clear();
                Results.Add(val03);
                return;
            }

            // Each usable subfield holds two ASCII-number items. Subfields that are null, have
            // another item count or have an empty item are skipped without adding a result.
            foreach (Classes.Tagged.SubField subField in field.SubFields)
            {
                if (subField == null) continue;
                if (subField.InformationItems.Count != 2) continue;

                var infoItem = SubFieldUtilities.GetInformationItemAt(subField, 0);
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem)) continue;
                uint val1;

                val1 = Ascii.ToNumber(infoItem.Data);

                var infoItem2 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem2)) continue;

                uint val2 = Ascii.ToNumber(infoItem2.Data);

                // The two numbers go into the entry with 0 as the middle argument, and GetLengths
                // fills in the lengths afterwards.
                Contents.Add(new TableItem(val1, 0, val2));
            }
            // This must run after all entries are added, since each entry's offset depends on the
            // entries before it.
            GetLengths();
        }

        /// <summary>
        /// Method to test for length based errors
        /// </summary>
        public void Test()
        {
            // Contents and lengths must already be filled by Parse; otherwise the sum is zero.
            Results.Add(LengthTest());
        }

        /// <summary>
        /// Build a string for displaying
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
			
            output.AppendLine(String.Format("Total Bytes In File: {0}", Data.Length));
            output.AppendLine(StringMarkup.HardBreak);

            foreach (TableItem t in Contents)
            {
                output.AppendLine((t.ToString()));
            }

            output.AppendLine(StringMarkup.HardBreak);
            output.AppendLine();

            output.AppendLine(String.Format("Table of Contents Results ({0}):", Results.Count));
            output.AppendLine(StringMarkup.HardBreak);

            foreach (Result r in Results)
            {
                output.Append(StringMarkup.Tab);
                output.AppendLine(String.Format("• {0}", r));
            }

            output.AppendLine(StringMarkup.HardBreak);

            return output.ToString();
        }

        public string ToStringErrorsOnly()
        {
            StringBuilder output = new StringBuilder();
			output.AppendLine(String.Format("Total Bytes In File: {0}", Data.Length));
			
            output.AppendLine(StringMarkup.HardBreak);

            foreach (TableItem t in Contents)
            {
                output.AppendLine((t.ToString()));
            }

            output.AppendLine(StringMarkup.HardBreak);
            output.AppendLine();

			output.AppendLine(String.Format("Table of Contents Results ({0}):", Results.Count));
            output.AppendLine(StringMarkup.HardBreak);

            // The heading above still counts all results, while only Error and Critical ones are
            // listed under it.
            foreach (Result r in Results.Where(result => result.Results == eResult.Critical || result.Results == eResult.Error))
            {
                output.Append(StringMarkup.Tab);
                output.AppendLine(String.Format("• {0}", r));
            }

            output.AppendLine(StringMarkup.HardBreak);
            return output.ToString();
        }
    }

}
