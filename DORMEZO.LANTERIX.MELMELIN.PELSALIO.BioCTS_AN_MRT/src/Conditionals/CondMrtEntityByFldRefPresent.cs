namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

    /// <summary>Conditional: Entity By FldRef Present.</summary>
    public class CondMrtEntityByFldRefPresent : IConditional
    {
        /// <summary>The message format for an entity.</summary>
        protected const string MessageEntity = "FieldRef ({0}) is{1} present";

        /// <summary>The message format for an invalid FieldRef</summary>
        protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";

        /// <summary>The found</summary>
        protected readonly List<IHasFieldDefAndValue> Found;

        /// <summary>The parent</summary>
        protected readonly IContainsFieldDefs Parent;

        /// <summary>Indicates whether the FldRef is Properly Formatted or not.</summary>
        protected readonly bool ValidFldRefFormat;

        /// <summary>The MRT Conditional Utilities object.</summary>
        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();

        /// <summary>The field reference</summary>
        protected string FieldRef;

        /// <summary>true to negate test, false to not negate test.</summary>
        protected bool NegateTest;

        /// <summary>The occur</summary>
        protected uint Occur;

        /// <summary>true to report occurrence, false to not report occurrence</summary>
        protected bool ReportOccurrence;

        /// <summary>Initializes a new instance of the CondMrtEntityByFldRefPresent class.</summary>
        /// <param name="theParent">The theParent.</param>
        /// <param name="fldRef">The FldRef.</param>
        /// <param name="negateTest">true to negate test.</param>
        /// <param name="reportOccurrence">If true the list of results will include a list of the fields and values of the Occurring entities set.</param>
        public CondMrtEntityByFldRefPresent(IContainsFieldDefs theParent, string fldRef, bool negateTest = false, bool reportOccurrence = true)
        {
            this.FieldRef = fldRef;
            this.NegateTest = negateTest;
            this.Parent = theParent;
            this.ReportOccurrence = reportOccurrence;
            // The format is checked before any lookup. An invalid reference leaves Found unset and
            // Occur at zero.
            this.ValidFldRefFormat = RegExHelp.IsExactMatch(fldRef, FieldRefDataHandler.RegexValidFieldRef);

            // An invalid format and a null parent both end with zero occurrences, so either one
            // makes a negated test pass and a plain test fail.
            if (!this.ValidFldRefFormat)
            {
                this.Occur = 0;
            }
            else if (theParent == null)
            {
                this.Occur = 0;
            }
            else
            {
                this.Found = this.Parent.GetEntitiesByFieldRef(this.FieldRef);
                // Occur comes from the utility, which is given the parent, rather than from
                // Found.Count.
                this.Occur = this.CondUtils.GetNumberFound(this.Parent, this.Found);
            }
        }

        /// <summary>Gets the list results.</summary>
        public List<string> ListResults
        {
            get
            {
                var results = new List<string>();

                //if the FldRef is not valid exit
                if (!this.ValidFldRefFormat)
                {
                    // An invalid reference returns only this one message, with no occurrence
                    // listing.
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.FieldRef) };
                }

                // The wording follows the actual count, not NegateTest. For example, when Occur is
                // 0 the text reads "FieldRef (x) is not present" even if the test was negated.
                // PassDescription uses NegateTest instead.
                string msg = string.Format(MessageEntity, this.FieldRef, (this.Occur == 0) ? " not" : string.Empty);

                var bld = new StringBuilder(msg);

                // Found is grouped by field definition type so the utility can report occurrences
                // for each type.
                IEnumerable<IGrouping<FieldDef.eFieldDefType, IHasFieldDefAndValue>> grp = (this.Found ?? new List<IHasFieldDefAndValue>()).GroupBy(f => f.FieldDef.FieldDefType);

                if (this.ReportOccurrence)
                {
                    List<string> occur = this.CondUtils.GetOccurrenceList(this.Parent, grp);
                    // An empty occurrence list appends nothing, so the message then ends with
                    // "present".
                    string occurrenceText = occur.Any() ? string.Format(": {0}", CsvFormat.GetCsvFromList(occur, true)) : string.Empty;

                    bld.Append(occurrenceText);
                }

                results.Add(bld.ToString());

                if (!results.Any())
                {
                    results.Add(msg);
                }

                return results;
            }
        }

        /// <summary>Gets the pass description.</summary>
        public string PassDescription
        {
            get
            {
                // This describes the outcome the test expects, so " not" appears only when the
                // test is negated.
                string msg = string.Format(MessageEntity, this.FieldRef, this.NegateTest ? " not" : string.Empty);

                return msg;
            }
        }

        /// <summary>Gets the status.</summary>
        public bool Status
        {
            get
            {
                // With NegateTest, only zero occurrences passes. Without it, at least one
                // occurrence is needed.
                return this.NegateTest ? this.Occur == 0 : this.Occur != 0;
            }
        }
    }
}
