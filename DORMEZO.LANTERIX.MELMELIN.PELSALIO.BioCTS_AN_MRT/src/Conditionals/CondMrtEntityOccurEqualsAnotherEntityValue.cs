/*
 * Checks whether the number of occurrences of one field reference (the primary) equals the numeric
 * value held by another field reference (the count source), which may sit in a different parent.
 * The constructor does all the work: it checks both references against the field-reference
 * pattern, counts the primary matches, collects the count-source occurrences and runs an Equals
 * value test on each occurrence the scope selects, storing one Result per tested occurrence.
 * ListResults, PassDescription and Status only read the fields the constructor filled, so an
 * instance reflects the data as it stood when it was built.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
    using BioCTS_AN_MRT.Records;
    using BioCTS_AN_MRT.Tests;
    using Library.Classes;
    using Library.Enumerations;
    using Library.Interfaces;
    using Library_AN.Conditionals;
    using Library_AN.Records;
    using Library_AN.Values;
    using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Description: Confirms the occurrence count of a Field Reference is equal to the value of another Field Reference.
    /// Created June 27, 2015 8:00 AM
    /// </summary>
    public class CondMrtEntityOccurEqualsAnotherEntityValue : IConditional
    {
        /// <summary>
        /// The third placeholder takes the scope phrase built in PassDescription, for example "the
        /// last occurrence found".
        /// </summary>
        protected const string MessageEntity = "FieldRef ({0}) Occurrence is equal to FieldRef ({1}) Value for {2}";

        protected const string MessageInvalidFieldNumericValue = "FieldRef ({0}) does not have a valid numeric value";

        /// <summary>
        /// ListResults fills this with whichever reference fails the pattern, checking the primary
        /// reference first.
        /// </summary>
        protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";

        /// <summary>
        /// Counts primary matches when the primary parent is an MRT record, and builds the per-type
        /// occurrence lines in ListResults.
        /// </summary>
        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();

        /// <summary>
        /// Holds one Result per tested count-source occurrence, in list order; it stays empty when
        /// nothing was tested, which makes Status false.
        /// </summary>
        protected List<Result> EqTestResults;

        protected string IfcFieldRef;

        /// <summary>
        /// Only ListResults reads this flag; the constructor still looks up the count source when
        /// it is false.
        /// </summary>
        protected bool IfcFieldRefValidFormat;

        /// <summary>
        /// Stays null when either parent is null or the primary reference fails the pattern, and
        /// ListResults then reports the count source as not present.
        /// </summary>
        protected List<IHasFieldDefAndValue> IfcFoundList;

        protected IContainsFieldDefs ParentOfPrimary;

        protected IContainsFieldDefs ParentOfIfc;

        protected string PrimaryFieldRef;

        protected bool PrimaryFieldRefValidFormat;

        /// <summary>
        /// Null unless both parents are non-null and the primary reference matches the pattern;
        /// Status fails whenever it is null.
        /// </summary>
        protected List<IHasFieldDefAndValue> PrimaryFound;

        /// <summary>
        /// The number compared against each tested value, passed to the test as an
        /// invariant-culture string.
        /// </summary>
        protected uint PrimaryOccur;

        /// <summary>
        /// Selects which count-source occurrences are tested and how Status combines their results.
        /// </summary>
        protected eConditionalScope Scope;

        /// <summary>
        /// Zero-based position into IfcFoundList, read only for the Index scope.
        /// </summary>
        protected int? Index;

        /// <summary>
        /// Initializes a new instance of the <see cref="CondMrtEntityOccurEqualsAnotherEntityValue"/> class.
        /// </summary>
        /// <param name="parentOfPrimary">
        /// The parent of Primary.
        /// </param>
        /// <param name="parentOfIfc">
        /// The parent of Ifc.
        /// </param>
        /// <param name="primaryFldRef">
        /// The primary Field Ref.
        /// </param>
        /// <param name="interFieldCountFldRef">
        /// The inter Field Count Field Ref.
        /// </param>
        /// <param name="scope">
        /// The scope.
        /// </param>
        /// <param name="idx">
        /// The index.
        /// </param>
        public CondMrtEntityOccurEqualsAnotherEntityValue(IContainsFieldDefs parentOfPrimary, IContainsFieldDefs parentOfIfc, string primaryFldRef, string interFieldCountFldRef, eConditionalScope scope = eConditionalScope.First, int? idx = null)
        {
            this.PrimaryFieldRef = primaryFldRef;
            this.IfcFieldRef = interFieldCountFldRef;
            this.ParentOfPrimary = parentOfPrimary;
            this.ParentOfIfc = parentOfIfc;
            this.Scope = scope;
            this.Index = idx;
            this.EqTestResults = new List<Result>();
            // An exact match means the whole string must fit the pattern, not just part of it.
            this.PrimaryFieldRefValidFormat = Library.StringFormats.RegExHelp.IsExactMatch(primaryFldRef, MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefDataHandler.RegexValidFieldRef);
            this.IfcFieldRefValidFormat = Library.StringFormats.RegExHelp.IsExactMatch(this.IfcFieldRef, MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefDataHandler.RegexValidFieldRef);
            var okToContinue = false;

            // A null primary parent leaves PrimaryFound and IfcFoundList null, so Status is false
            // and ListResults reports both references as not present.
            if (parentOfPrimary == null)
            {
                this.PrimaryOccur = 0;
            }
            else if (parentOfIfc == null)
            {
                this.IfcFoundList = null;
            }
            else
            {
                // An invalid primary reference stops construction here; the okToContinue flag only
                // signals this early exit, not permission to go on.
                if (!this.PrimaryFieldRefValidFormat)
                {
                    this.PrimaryOccur = 0;
                    okToContinue = true;
                }

                if (okToContinue) 
                {
                    return;
                }

                this.PrimaryFound = parentOfPrimary.GetEntitiesByFieldRef(this.PrimaryFieldRef);
                var mrtRec = parentOfPrimary as IRecordMrt;
                // Inside an MRT record the count comes from CondUtils.GetNumberFound over the
                // matches; for any other parent it is the number of matches, so three matching
                // entities give 3.
                this.PrimaryOccur = mrtRec == null ? (uint)this.PrimaryFound.Count : this.CondUtils.GetNumberFound(mrtRec, this.PrimaryFound);
                this.IfcFoundList = parentOfIfc.GetEntitiesByFieldRef(this.IfcFieldRef).ToList();

                if (this.IfcFoundList == null) 
                {
                    return;
                }

                // Invariant culture keeps the digits free of locale grouping, so 1000 stays "1000"
                // for the string comparison.
                var primaryOccur = this.PrimaryOccur.ToString(CultureInfo.InvariantCulture);

                switch (scope)
                {
                    case eConditionalScope.Any:
                    case eConditionalScope.All:
                        // Every non-null occurrence is tested, with the count-source value as the
                        // expected value and the primary count as the tested value. Null entries
                        // are skipped, so the result list can be shorter than IfcFoundList.
                        this.EqTestResults = this.IfcFoundList.Where(ifc => ifc != null).Select(ifc => new Equals(ifc.GetValueString(false), false).ValidValue(string.Empty, primaryOccur, "value")).ToList();
                        break;
                    case eConditionalScope.First:
                        {
                            // With no occurrences the constructor returns and EqTestResults stays
                            // empty, so Status is false.
                            var ifc = this.IfcFoundList.FirstOrDefault();
                            if (ifc == null) 
                            {
                                return;
                            }

                            this.EqTestResults.Add(new Equals(ifc.GetValueString(false), false).ValidValue(string.Empty, primaryOccur, "value"));
                        }

                        break;
                    case eConditionalScope.Last:
                        {
                            var ifc = this.IfcFoundList.LastOrDefault();
                            if (ifc == null) 
                            {
                                return;
                            }

                            this.EqTestResults.Add(new Equals(ifc.GetValueString(false), false).ValidValue(string.Empty, primaryOccur, "value"));
                        }

                        break;
                    case eConditionalScope.Index:
                        // A missing or out-of-range index leaves no result; for example, index 2
                        // with two occurrences found returns here.
                        if (!this.Index.HasValue || this.Index < 0 || this.Index >= this.IfcFoundList.Count) 
                        {
                            return;
                        }

                        {
                            var ifc = this.IfcFoundList[this.Index.Value];
                            if (ifc == null) 
                            {
                                return;
                            }

                            this.EqTestResults.Add(new Equals(ifc.GetValueString(false), false).ValidValue(string.Empty, primaryOccur, "value"));
                        }

                        break;
                    default:
                        // An unrecognised scope value throws, so construction fails instead of
                        // producing an untested condition.
                        throw new ArgumentOutOfRangeException();
                }

                // Remove null results
                this.EqTestResults = this.EqTestResults.Where(r => r != null).ToList();
            }
        }

        /// <summary>
        /// Gets ListResults.
        /// </summary>
        public List<string> ListResults
        {
            // Messages are built in a fixed order: a reference format error short-circuits
            // everything, then come the primary occurrence lines, then the count-source lines.
            get
            {
                if (!this.PrimaryFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.PrimaryFieldRef) };
                }

                if (!this.IfcFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.IfcFieldRef) };
                }

                var ret = new List<string>();
                if (this.PrimaryFound == null)
                {
                    ret.Add(string.Format("{0} is not present", this.PrimaryFieldRef));
                }
                else
                {
                    // Primary matches are grouped by field definition type so CondUtils can report
                    // occurrences per type; if that yields no lines, the primary is reported as
                    // not present.
                    var grpByIfc = this.PrimaryFound.GroupBy(f => f.FieldDef.FieldDefType);
                    var strList = this.CondUtils.GetOccurrenceList(this.ParentOfPrimary, grpByIfc);

                    if (!strList.Any())
                    {
                        ret.Add(string.Format("{0} is not present", this.PrimaryFieldRef));
                    }

                    ret.AddRange(strList);
                }

                // Returns early with only the primary lines added, so no test outcome is reported.
                if (this.IfcFoundList == null || !this.IfcFoundList.Any())
                {
                    ret.Add(string.Format("{0} is not present", this.IfcFieldRef));
                    return ret;
                }
        
                // A single count-source occurrence is reported by its value plus the message of
                // the first test result, which is non-null after the constructor's null filter.
                if (this.IfcFoundList.Count == 1)
                {
                    var ifc = this.IfcFoundList.First();

                    if (!ifc.HasValue)
                    {
                        ret.Add(string.Format("{0} is empty", this.IfcFieldRef));
                    }
                    else
                    {
                        ret.Add(string.Format("{0} has value {1}", this.IfcFieldRef, ifc.GetValueString(false)));
                    }

                    if (this.EqTestResults != null && this.EqTestResults.Any(r => r != null))
                    {
                        ret.Add(this.EqTestResults[0].Message);
                    }

                    return ret;
                }

                // Positions count from 1 and start at the position of the first tested occurrence;
                // the total is the number of occurrences found.
                var occur = this.Scope == eConditionalScope.Last ? (uint)this.IfcFoundList.Count : (this.Scope == eConditionalScope.Index && this.Index.HasValue ? (uint)(this.Index.Value + 1) : 1u);
                // Example: scope Last with four occurrences tests only the fourth, so a pass
                // records position 4; scope Index with index 1 starts at position 2; scope All
                // with results Ok, failed, Ok records positions 1 and 3.
                var validOccur = new List<uint>();

                foreach (var result in this.EqTestResults)
                {
                    if (result != null && result.Results == eResult.Ok)
                    {
                        validOccur.Add(occur);
                    }

                    occur++;
                }

                var csv = Library.StringFormats.CsvFormat.GetCsvFromList(validOccur, true);
                // The total shown is the number of occurrences found, not the number tested.
                var str = validOccur.Any() ? string.Format("The following occurrences of {0} (out of {1} instances) passed the condition test: {2}", this.IfcFieldRef, this.IfcFoundList.Count, csv) : string.Format("No occurrences of {0} (out of {1} instances) passed the condition test.", this.IfcFieldRef, this.IfcFoundList.Count);
                ret.Add(str);
                return ret;
            }
        }

        /// <summary>
        /// Gets PassDescription.
        /// </summary>
        public string PassDescription
        {
            get
            {
                string scopeStr;

                // The phrase becomes the third placeholder of MessageEntity, and any other scope
                // value falls back to the first-occurrence wording.
                switch (this.Scope)
                {
                    case eConditionalScope.Any:
                        scopeStr = "any occurrence";
                        break;
                    case eConditionalScope.All:
                        scopeStr = "all occurrences";
                        break;
                    case eConditionalScope.First:
                        scopeStr = "the first occurrence found";
                        break;
                    case eConditionalScope.Last:
                        scopeStr = "the last occurrence found";
                        break;
                    case eConditionalScope.Index:
                        scopeStr = string.Format("the occurrence found in position {0}", this.Index);
                        break;
                    default:
                        scopeStr = "the first occurrence found";
                        break;
                }

                return string.Format(MessageEntity, this.PrimaryFieldRef, this.IfcFieldRef, scopeStr);
            }
        }

        /// <summary>
        /// Gets Status.
        /// </summary>
        public bool Status
        {
            get
            {
                // Scope Any needs one Ok result and every other scope needs all results Ok; an
                // empty list fails in both cases, for example scope First when no count-source
                // occurrence exists.
                return this.PrimaryFound != null && this.EqTestResults != null && this.EqTestResults.Any() && (this.Scope == eConditionalScope.Any
                    ? this.EqTestResults.Any(r => r.Results == eResult.Ok)
                    : this.EqTestResults.All(r => r.Results == eResult.Ok));
            }
        }
    }
}
