namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    using System.Collections.Generic;
    using System.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

    /// <summary>Conditional: Entities Occurrence Equal condition.</summary>
    public class CondMrtEntitiesOccurEqual : IConditional
    {
        /// <summary>The entity message</summary>
        protected const string MessageEntity = "FieldRef ({0}) Occurrence is{1} equal to FieldRef ({2}) Occurrence";

        /// <summary>The message format for an invalid FieldRef</summary>
        protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";

        /// <summary>The MRT Conditional Utilities object.</summary>
        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();

        /// <summary>The interfo field reference</summary>
        protected string IfoFieldRef;
        /// <summary>Indicates whether the Secondary FldRef is Properly Formatted or not.</summary>
        protected bool IfoFieldRefValidFormat;

        /// <summary>The interfo found</summary>
        protected List<IHasFieldDefAndValue> IfoFound;

        /// <summary>The interfo occur</summary>
        protected uint IfoOccur;

        /// <summary>The primary parent</summary>
        protected IContainsFieldDefs PrimaryParent;
        /// <summary>The secondary parent</summary>
        protected IContainsFieldDefs IfoParent;

        /// <summary>true to negate test, false to not negate test.</summary>
        protected bool NegateTest;

        /// <summary>The primary field reference</summary>
        protected string PrimaryFieldRef;
        /// <summary>Indicates whether the Primary FldRef is Properly Formatted or not.</summary>
        protected bool PrimaryFieldRefValidFormat;

        /// <summary>The primary found</summary>
        protected List<IHasFieldDefAndValue> PrimaryFound;

        /// <summary>The primary occur</summary>
        protected uint PrimaryOccur;

        /// <summary>Initializes a new instance of the CondMrtEntitiesOccurEqual class.</summary>
        /// <param name="primaryParent">       The primary parent.</param>
        /// <param name="ifoParent">The "IFO" parent.</param>
        /// <param name="primaryFldRef">       The primary field reference.</param>
        /// <param name="interFieldOccurFldRef">The inter field occur field reference.</param>
        /// <param name="negateTest">          true to negate test.</param>
        public CondMrtEntitiesOccurEqual(IContainsFieldDefs primaryParent, IContainsFieldDefs ifoParent, string primaryFldRef,
                                         string interFieldOccurFldRef, bool negateTest = false)
        {
            this.PrimaryFieldRef = primaryFldRef;
            this.IfoFieldRef = interFieldOccurFldRef;
            this.NegateTest = negateTest;
            this.PrimaryParent = primaryParent;
            this.IfoParent = ifoParent;
            // Each reference is format-checked on its own so that each side can be skipped
            // independently.
            this.PrimaryFieldRefValidFormat = RegExHelp.IsExactMatch(primaryFldRef, FieldRefDataHandler.RegexValidFieldRef);
            this.IfoFieldRefValidFormat = RegExHelp.IsExactMatch(this.IfoFieldRef, FieldRefDataHandler.RegexValidFieldRef);

            // For each side, these flags gather either reason to skip it: a null parent or a badly
            // formed reference. A skipped side keeps a null Found list and an Occur of zero.
            bool exitPrimaryIf = false;
            bool exitIfoIf = false;

            if (primaryParent == null)
            {
                this.PrimaryOccur = 0;
                exitPrimaryIf = true;
            }

            if (ifoParent == null)
            {
                this.IfoOccur = 0;
                exitIfoIf = true;
            }

            if (!this.PrimaryFieldRefValidFormat)
            {
                this.PrimaryOccur = 0;
                exitPrimaryIf = true;
            }

            if (!this.IfoFieldRefValidFormat)
            {
                this.IfoOccur = 0;
                exitIfoIf = true;
            }

            // Lookups run only after all checks, so a side is searched only when its parent is
            // non-null and its reference is well formed.
            if (!exitPrimaryIf)
            {
                this.PrimaryFound = this.PrimaryParent.GetEntitiesByFieldRef(this.PrimaryFieldRef);
                // The count comes from the utility, which is given the primary parent, rather than
                // from PrimaryFound.Count.
                this.PrimaryOccur = this.CondUtils.GetNumberFound(this.PrimaryParent, this.PrimaryFound);
            }

            if (!exitIfoIf)
            {
                this.IfoFound = this.IfoParent.GetEntitiesByFieldRef(this.IfoFieldRef);
                this.IfoOccur = this.CondUtils.GetNumberFound(this.IfoParent, this.IfoFound);
            }
        }

        /// <summary>Gets the list results.</summary>
        public List<string> ListResults
        {

            get
            {
                //if a FldRef is not valid exit
                if (!this.PrimaryFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.PrimaryFieldRef) };
                }

                if (!this.IfoFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.IfoFieldRef) };
                }

                List<string> results = new List<string>();

                // Each side is grouped by field definition type so its occurrences are listed per
                // type.
                IEnumerable<IGrouping<FieldDef.eFieldDefType, IHasFieldDefAndValue>> primaryGrp = (this.PrimaryFound ?? new List<IHasFieldDefAndValue>()).GroupBy(f => f.FieldDef.FieldDefType);
                IEnumerable<IGrouping<FieldDef.eFieldDefType, IHasFieldDefAndValue>> ifoGrp = (this.IfoFound ?? new List<IHasFieldDefAndValue>()).GroupBy(f => f.FieldDef.FieldDefType);

                List<string> primaryOccur = this.CondUtils.GetOccurrenceList(this.PrimaryParent, primaryGrp);
                List<string> ifoOccur = this.CondUtils.GetOccurrenceList(this.IfoParent, ifoGrp);

                // A side with no occurrences gets a "not present" line. With two valid references,
                // the result list therefore always has at least one entry.
                if (!primaryOccur.Any())
                {
                    results.Add(string.Format("{0} is not present", this.PrimaryFieldRef));
                }

                if (!ifoOccur.Any())
                {
                    results.Add(string.Format("{0} is not present", this.IfoFieldRef));
                }

                // The primary side's occurrences are always listed before the other reference's.
                results.AddRange(primaryOccur);
                results.AddRange(ifoOccur);

                return results;
            }
        }

        /// <summary>Gets the pass description.</summary>
        public string PassDescription
        {
            get
            {
                // Like the single-field check, this states the expected relation and shows " not"
                // only for a negated test.
                string msg = string.Format(MessageEntity, this.PrimaryFieldRef, this.NegateTest ? " not" : string.Empty, this.IfoFieldRef);

                return msg;
            }
        }

        /// <summary>Gets the status.</summary>
        public bool Status
        {
            get
            {
                // Only the two counts are compared. For example, 2 and 2 pass, and 2 and 3 fail
                // unless the test is negated. A skipped side counts as zero, so it equals a side
                // that has no occurrences.
                return this.NegateTest ? this.PrimaryOccur != this.IfoOccur : this.PrimaryOccur == this.IfoOccur;
            }
        }
    }
}
