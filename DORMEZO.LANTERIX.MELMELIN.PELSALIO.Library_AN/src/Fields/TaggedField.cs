/*
 * Represents one tagged field as a list of subfields, each holding information items, and rolls
 * results upward. Each Total*Results count adds this field's own results to the totals of all its
 * subfields, and OverallResult fails if the field or any subfield fails. Constructors build the
 * field empty, from subfields, from parser output, or by taking over another TraditionalField's
 * members. Write turns it back into bytes, and PrintResultsReport renders its results and
 * subfields as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    [XmlInclude(typeof(SubField))]
    public class TaggedField : TraditionalField
    {
        public override int TotalPassResults
        {
            get
            {
                // Counts eResult.Ok entries at this level plus each subfield's own total. For
                // example, 2 here and subfields with 1 and 3 give 6.
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.Ok) +
                       SubFields.Sum(subfld => subfld.TotalPassResults);
            }
        }

        public override int TotalErrorResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.Error) + SubFields.Sum(subfld => subfld.TotalErrorResults);
            }
        }

        public override int TotalMessageResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.Message) + SubFields.Sum(subfld => subfld.TotalMessageResults);
            }
        }

        public override int TotalCriticalErrorResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.Critical) + SubFields.Sum(subfld => subfld.TotalCriticalErrorResults);
            }
        }

        public override int TotalWarningResults
        {
            get
            {
                return ResultListAnalysis.GetCountOfResultType(Results, eResult.Warning) + SubFields.Sum(subfld => subfld.TotalWarningResults);
            }
        }

        public override uint Length
        {
            get { return SubFieldUtilities.LengthNoSeparatorChars(this); }
        }

        public override eOverallResult OverallResult
        {
            get
            {
                // Critical or Error in this field's own results gives Fail. Otherwise the field
                // fails only if some subfield fails, so warnings and messages never fail it.
                if (Results.ToList().Any(result => result.Results == eResult.Critical || result.Results == eResult.Error))
                {
                    return eOverallResult.Fail;
                }

                return !SubFields.ToList().Any(subfld => subfld.OverallResult == eOverallResult.Fail) ? eOverallResult.Pass : eOverallResult.Fail;
            }

            // Assignments are discarded, because the getter always recomputes the result from the
            // current results.
            set
            {
            }
        }
        
        public TaggedField() 
        {
            SubFields = new List<SubField>();
            FieldNumberRaw = new List<byte>();
        }

        public TaggedField(SubField sf)
            : this()
        {
            // Replaces the empty list from this() with one holding only sf.
            SubFields = new List<SubField>{sf};
            FieldNumberRaw = new List<byte>();
        }

        public TaggedField(IEnumerable<SubField> sfList)
            : this()
        {
            SubFields.AddRange(sfList);
            FieldNumberRaw = new List<byte>();
        }

        /// <summary>
        /// Builds the field from the parser's output: one subfield per list of item bytes.
        /// </summary>
        public TaggedField(ParsedTaggedFieldInfo parsed)
            : this()
        {
            RecordType = parsed.RecordType;
            FieldNumber = parsed.FieldNumber;
            RecordTypeRaw = parsed.RecordTypeRaw;
            FieldNumberRaw = parsed.FieldNumberRaw;
            foreach (List<byte[]> items in parsed.InformationItemData)
            {
                // Each item and subfield is tagged with the parent record type and field number.
                // RecordType and FieldNumber must therefore be assigned before this loop.
                SubFields.Add(new SubField(items.Select(data => (IInformationItem)new InformationItem(data) { ParentRecordType = RecordType, ParentFieldNumber = FieldNumber }))
                              { ParentRecordType = RecordType, ParentFieldNumber = FieldNumber });
            }
        }

        /// <summary>
        /// Doesn't chain to this(). Assigning the lists makes this field share baseField's
        /// SubFields and Results objects, so a change made through either field shows in both.
        /// </summary>
        public TaggedField( TraditionalField baseField )
        {
            SubFields = new List<SubField>();
            this.Results = new List<Result>();

            RecordType = baseField.RecordType;
            FieldNumber = baseField.FieldNumber;
            FieldNumberRaw = baseField.FieldNumberRaw;
            RecordTypeRaw = baseField.RecordTypeRaw;
            SubFields = baseField.SubFields;
            Results = baseField.Results;
            Mnemonic = baseField.Mnemonic;
            Guid = baseField.Guid;
            this.FieldLevelTests = baseField.FieldLevelTests;
        }
        
        public override string PrintResults(bool errorsOnly)
        {
            return ResultsFormatter.PrintResults(Results, errorsOnly, "Field Level", false);
        }

        public override string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        public override string PrintResultsReport(bool errorsOnly)
        {
            var sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine();

            // A field holding one subfield with one item shows its value before the field-level
            // results. Any other shape lists the results first, then the subfields.
            if (SubFields.Count == 1 && SubFields[0].InformationItems.Count == 1)
            {
                sb.Append(DisplaySubfields(errorsOnly));
                sb.AppendLine(ResultsFormatter.PrintResults(Results, errorsOnly, "Field Level", false));
            }
            else
            {
                sb.AppendLine(ResultsFormatter.PrintResults(Results, errorsOnly, "Field Level", false));
                sb.Append(DisplaySubfields(errorsOnly));
            }

            return sb.ToString();
        }

        private string DisplaySubfields(bool errorsOnly = false)
        {
            var sb = new StringBuilder();
            // Subfields are numbered from 1 in the report. Field 999 is not listed item by item; a
            // single "Image" line stands in for it.
            if (FieldNumber != 999)
            {
                var idx = 0;
                foreach (SubField sf in SubFields)
                {
                    idx++;
                    sb.AppendLine(errorsOnly ? sf.ToStringErrorsOnly(idx) : sf.ToString(idx));
                }
            }
            else
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine("Image");
            }
            sb.AppendLine( StringMarkup.SoftBreak );
            return sb.ToString();
        }

        public override List<byte> Write()
        {
            // For record type 2, raw number "003" and one subfield with items A and B, the bytes
            // are "2.003:" then A, US, B, and finally GS.
            var data = new List<byte>();
            data.AddRange(Ascii.DigitsInNumberToAsciiBytes(RecordType));
            data.Add((byte)'.');
            data.AddRange(FieldNumberRaw);
            data.Add((byte)':');
            foreach (SubField f in SubFields)
            {
                foreach (InformationItem info in f.InformationItems)
                {
                    // An item with null data adds no bytes but is still followed by a separator.
                    if (info.Data != null)
                    {
                        data.AddRange(info.Data);
                    }
                    else
                    {
                        data.AddRange(new List<byte>());
                    }
                    
                    data.Add(Ascii.AsciiUs);
                }

                // The trailing unit separator after a subfield's last item becomes a record
                // separator.
                data.RemoveAt(data.Count - 1);
                data.Add(Ascii.AsciiRs);
            }
            // The last record separator becomes a group separator, which ends the field.
            data.RemoveAt(data.Count - 1);
            data.Add(Ascii.AsciiGs);
            return data;
        }

        protected void TestInfoItems()
        {
            // Runs Test on every information item across all subfields.
            foreach (var ii in SubFields.SelectMany(sf => sf.InformationItems))
            {
                ii.Test();
            }
        }
    }
}
