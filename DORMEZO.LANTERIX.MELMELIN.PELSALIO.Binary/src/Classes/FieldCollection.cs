/*
 * Groups Field objects under a name, together with results that belong to the collection itself.
 * Callers fill the public Fields and Results lists directly. Length sums the field lengths, Test
 * runs each field's checks, and OverallResult combines the collection's own results with each
 * field's verdict. ToString prints the collection's results, then every field report.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes
{
    public class FieldCollection
    {
        public List<Field> Fields;
        public List<Result> Results;
        private string _name;

        public FieldCollection(string name)
        {
            Name = name;
            Fields = new List<Field>();
            Results = new List<Result>();
        }

        public ulong Length
        {
            // Sums from 0UL, so fields of 2 and 4 bytes give 6 and an empty list gives 0.
            get { return Fields.Aggregate(0UL, (current, field) => current + field.Length); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public eOverallResult OverallResult
        {
            get
            {
                // None only when there are no collection results and every field reports None; All
                // is true on an empty list, so an empty collection also yields None.
                if (Results.Count == 0)
                {
                    if (Fields.All(fld => fld.OverallResult == eOverallResult.None))
                        return eOverallResult.None;
                }
                // Collection-level critical or error results fail first, then any failing field;
                // everything else, including fields that have not run, falls through to Pass.
                if (Results.Any(result => result.Results == eResult.Critical || result.Results == eResult.Error)) return eOverallResult.Fail;
                if (Fields.Any(fld => fld.OverallResult == eOverallResult.Fail)) return eOverallResult.Fail;
                return eOverallResult.Pass;
            }
        }

        public void Parse(byte[] data, ulong index)
        {
        }

        public virtual void Test()
        {
            // Only the fields' Results grow; the collection's own Results are not touched here.
            foreach (var field in Fields)
            {
                field.Test();
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine(string.Format("Begin {0}", Name));
            // Collection results are printed before the field reports.
            sb.AppendLine(new ResultListFormatter().PrintResults(Results));
            sb.AppendLine();
            foreach (var field in Fields)
            {
                sb.AppendLine(field.ToString());
            }
            sb.AppendLine(string.Format("End {0}", Name));
            sb.AppendLine();
            return sb.ToString();
        }
    }
}
