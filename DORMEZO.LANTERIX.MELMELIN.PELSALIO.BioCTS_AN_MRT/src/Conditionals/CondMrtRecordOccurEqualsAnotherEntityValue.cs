/*
 * Checks whether the number of records of a given record type in an MRT transaction equals the
 * value of a field reference, with an option to negate the check. The constructor counts the
 * matching records in the transaction's record list and takes the first entity matching the field
 * reference from the second parent. When that entity has a value, it runs a single Equals test
 * with the value as expected and the count as tested. ListResults, PassDescription and Status only
 * read the stored count, entity and Result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Conditionals
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using BioCTS_AN_MRT.Records;
    using BioCTS_AN_MRT.Tests;
    using BioCTS_AN_MRT.Transactions;
    using Library.Classes;
    using Library.Enumerations;
    using Library.Interfaces;
    using Library_AN.Values;
    using Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Description: Confirms the number of records of a Record Type is (or is not) equal to the value of a Field Reference.
    /// Created June 27, 2015 7:39 AM
    /// </summary>
    public class CondMrtRecordOccurEqualsAnotherEntityValue : IConditional
    {
        /// <summary>
        /// The second placeholder is " not" when the test is negated and empty otherwise.
        /// </summary>
        protected const string MessageEntity = "Record Type ({0}) Occurrence is{1} equal to FieldRef ({2}) Value";

        protected const string MessageInvalidFieldNumericValue = "FieldRef ({0}) does not have a valid numeric value";

        protected const string MessageInvalidFieldRef = "FieldRef ({0}) is not valid";

        /// <summary>
        /// Used when the record type is 0, the only value treated as invalid.
        /// </summary>
        protected const string MessageInvalidRecordType = "Record Type ({0}) is not valid";

        protected MrtConditionalUtils CondUtils = new MrtConditionalUtils();

        /// <summary>
        /// Null when no test ran: a null parent, record type 0, or a missing or empty count source;
        /// Status then fails whether or not the test is negated.
        /// </summary>
        protected Result EqTestResult;

        protected string IfcFieldRef;

        protected bool IfcFieldRefValidFormat;

        /// <summary>
        /// Only the first match is kept, and any further occurrences are ignored.
        /// </summary>
        protected IHasFieldDefAndValue IfcFound;

        protected ITransactionMrt ParentOfPrimary;

        protected IContainsFieldDefs ParentOfIfc;

        protected bool NegateTest;

        protected uint PrimaryRecordType;

        protected bool PrimaryRecordValidFormat;

        protected List<IRecordMrt> PrimaryFound;

        protected uint PrimaryOccur;

        /// <summary>
        /// Initializes a new instance of the <see cref="CondMrtRecordOccurEqualsAnotherEntityValue"/> class.
        /// </summary>
        /// <param name="parentTxOfPrimary">
        /// The parent Tx Of Primary.
        /// </param>
        /// <param name="parentOfIfc">
        /// The parent Of Ifc.
        /// </param>
        /// <param name="primaryRecType">
        /// The primary Record Type.
        /// </param>
        /// <param name="interFieldCountFldRef">
        /// The inter Field Count Fld Ref.
        /// </param>
        /// <param name="negateTest">
        /// The negate Test.
        /// </param>
        public CondMrtRecordOccurEqualsAnotherEntityValue(ITransactionMrt parentTxOfPrimary, IContainsFieldDefs parentOfIfc, uint primaryRecType, string interFieldCountFldRef, bool negateTest = false)
        {
            this.ParentOfPrimary = parentTxOfPrimary;
            this.PrimaryRecordType = primaryRecType;
            this.IfcFieldRef = interFieldCountFldRef;
            this.NegateTest = negateTest;
            this.ParentOfIfc = parentOfIfc;

            this.PrimaryRecordValidFormat = this.PrimaryRecordType != 0;
            // Only ListResults reads this flag; the lookup below runs even when it is false.
            this.IfcFieldRefValidFormat = Library.StringFormats.RegExHelp.IsExactMatch(this.IfcFieldRef, MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values.FieldRefDataHandler.RegexValidFieldRef);
            var okToContinue = false;

            // A null transaction leaves PrimaryFound, IfcFound and EqTestResult null, so
            // ListResults reports both the record type and the field reference as not present, and
            // Status is false.
            if (parentTxOfPrimary == null)
            {
                this.PrimaryOccur = 0;
            }
            else if (parentOfIfc == null)
            {
                this.IfcFound = null;
            }
            else
            {
                // Record type 0 exits before counting; okToContinue only marks this early return.
                if (!this.PrimaryRecordValidFormat)
                {
                    this.PrimaryOccur = 0;
                    okToContinue = true;
                }

                if (okToContinue) 
                {
                    return;
                }

                // Each record's type is compared with PrimaryRecordType; for example, records of
                // types 2, 10 and 10 give a count of 2 for type 10.
                this.PrimaryFound = parentTxOfPrimary.MrtRecordList.Where(r => r.RecordType == this.PrimaryRecordType).ToList();
                this.PrimaryOccur = (uint)this.PrimaryFound.Count();

                this.IfcFound = parentOfIfc.GetEntitiesByFieldRef(this.IfcFieldRef).FirstOrDefault();

                // A missing or empty count source leaves EqTestResult null, so no comparison
                // message appears in ListResults.
                if (this.IfcFound == null  || !(this.IfcFound.HasValue))
                {
                    return;
                }

                // NegateTest is passed into the Equals test itself, and Status reads it again when
                // judging the result.
                var testValue = new Equals(this.IfcFound.GetValueString(false), this.NegateTest);
                // Invariant culture keeps the count as plain digits for the comparison.
                var primaryOccur = this.PrimaryOccur.ToString(CultureInfo.InvariantCulture);
                this.EqTestResult = testValue.ValidValue(string.Empty, primaryOccur, "value");
            }
        }

        /// <summary>
        /// Gets ListResults.
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                // Format errors short-circuit the report, and the record type is checked before
                // the field reference.
                if (!this.PrimaryRecordValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidRecordType, this.PrimaryRecordType) };
                }

                if (!this.IfcFieldRefValidFormat)
                {
                    return new List<string> { string.Format(MessageInvalidFieldRef, this.IfcFieldRef) };
                }

                var ret = new List<string>();

                // A count of 0 is reported as the record type not being present, not as a count
                // line.
                if (this.PrimaryOccur == 0)
                {
                    ret.Add(string.Format("{0} is not present", this.PrimaryRecordType));
                }
                else
                {
                    ret.Add(string.Format("Record Type-{0} count = {1}", this.PrimaryRecordType, this.PrimaryOccur));
                }

                if (this.IfcFound == null)
                {
                    ret.Add(string.Format("{0} is not present", this.IfcFieldRef));
                    return ret;
                }

                if (!this.IfcFound.HasValue)
                {
                    ret.Add(string.Format("{0} is empty", this.IfcFieldRef));
                }
                else
                {
                    // The value type wording comes from HasValueUtil, with
                    // HasFieldDefAndValueTester deciding whether a hex value is treated as a
                    // string.
                    var vt = new ValueTypeStrings().GetString(new HasValueUtil().GetValueType(this.IfcFound, new HasFieldDefAndValueTester().TestHexAsString(this.IfcFound), false));
                    ret.Add(string.Format("{0} has {1} value {2}", this.IfcFieldRef, vt, this.IfcFound.GetValueString(false)));
                }

                if (this.EqTestResult != null)
                {
                    ret.Add(this.EqTestResult.Message);
                }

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
                return string.Format(MessageEntity, this.PrimaryRecordType, this.NegateTest ? " not" : string.Empty, this.IfcFieldRef);
            }
        }

        /// <summary>
        /// Gets Status.
        /// </summary>
        public bool Status
        {
            get
            {
                // When negated, the condition passes if the stored result is not Ok; otherwise it
                // passes if the result is Ok. A null result fails both ways.
                return this.NegateTest ? this.EqTestResult != null && this.EqTestResult.Results != eResult.Ok : this.EqTestResult != null && this.EqTestResult.Results == eResult.Ok;
            }
        }
    }
}
