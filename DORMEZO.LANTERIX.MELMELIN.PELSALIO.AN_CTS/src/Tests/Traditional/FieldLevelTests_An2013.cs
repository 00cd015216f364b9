/*
 * Registers conditional field-level checks by overriding the FieldLevelTests hooks. Each Add
 * method builds a test name from the two value descriptions' mnemonics using the field's
 * TestNameFormat, then forwards its arguments to the matching base Test method. Those calls place
 * the iff and pass-if-any-valid flags after the index arguments, unlike the Add signatures.
 * ConditionalSlc records its one result on the first occurrence of the third field found in the
 * record.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    public class FieldLevelTests_An2013 : FieldLevelTests
    {
        /// <summary>
        /// Checks that one item is present when another is; the nullable indexes stay null unless
        /// the caller names a specific subfield or information item.
        /// </summary>
        public override void AddTestCondIfItemPresentThenItemPresent(
        TraditionalField fld, 
        ValueDescriptions ifVd, 
        ValueDescriptions thenVd, 
        bool iff = false, 
        int? ifSfIdx = null, 
        int? thenSfIdx = null, 
        int? ifIiIdx = null, 
        int? theIiIdx = null)
        {
            // The name carries only the two mnemonics, e.g. "A" and "B" give "Conditional-A-B"
            // before formatting. Calls that differ only in value test or indexes get the same name
            // string.
            var name = fld.TestNameFormat(string.Format("Conditional-{0}-{1}", ifVd.Mnemonic, 
                                                                               thenVd.Mnemonic));
            // The parameter order differs from this override's signature: iff moves from the fifth
            // position to the last.
            TestCondIfItemPresentThenItemPresent(name, fld, ifVd, thenVd, ifSfIdx, thenSfIdx, 
                                                 ifIiIdx, theIiIdx, iff);
        }
        public override void AddTestCondIfItemPresentThenValueConstraint(
			TraditionalField fld, 
            ValueDescriptions ifVd, 
            ValueDescriptions thenVd, 
			ValueTest thenVt, 
			bool iff = false,
            bool passIfAnyValid = false, 
			int? ifSfIdx = null, 
			int? thenSfIdx = null, 
			int? ifIiIdx = null, 
			int? thenIiIdx = null)
        {
            var name = fld.TestNameFormat(string.Format("Conditional-{0}-{1}", ifVd.Mnemonic, 
                                                                               thenVd.Mnemonic));
            // passIfAnyValid goes last, after iff, matching the base method's parameter order.
            TestCondIfItemPresentThenValueConstraint(name, fld, ifVd, thenVd, thenVt, 
                                                     ifSfIdx, thenSfIdx, ifIiIdx, thenIiIdx, 
                                                     iff, passIfAnyValid);
        }
        public override void AddTestCondIfValueConstraintThenItemPresent(
			TraditionalField fld, 
            ValueDescriptions ifVd, 
			ValueTest ifVt, 
            ValueDescriptions thenVd, 
			bool iff = false,
            bool passIfAnyValid = false, 
			int? ifSfIdx = null, 
			int? thenSfIdx = null, 
			int? ifIiIdx = null, 
			int? thenIiIdx = null)
        {
            var name = fld.TestNameFormat(string.Format("Conditional-{0}-{1}", ifVd.Mnemonic, 
                                                                               thenVd.Mnemonic));
            TestCondIfValueConstraintThenItemPresent(name, fld, ifVd, ifVt, thenVd, 
                                                     ifSfIdx, thenSfIdx, ifIiIdx, thenIiIdx, 
                                                     iff, passIfAnyValid);
        }
        /// <summary>
        /// Each value test has its own pass-if-any-valid flag, so the if side and the then side can
        /// be relaxed independently.
        /// </summary>
        public override void AddTestCondIfValueConstraintThenValueConstraint(
			TraditionalField fld, 
			ValueDescriptions ifVd, 
			ValueTest ifVt, 
			ValueDescriptions thenVd, 
			ValueTest thenVt, 
			bool iff = false,
            bool passIfAnyValidIfCond = false, 
			bool passIfAnyValidThenCond = false, 
			int? ifSfIdx = null, 
			int? thenSfIdx = null, 
			int? ifIiIdx = null, 
			int? thenIiIdx = null)
        {
            var name = fld.TestNameFormat(string.Format("Conditional-{0}-{1}", ifVd.Mnemonic, 
                                                                               thenVd.Mnemonic));
            TestCondIfValueConstraintValueConstraint(name, fld, ifVd, ifVt, thenVd, thenVt, ifSfIdx, 
                                                     thenSfIdx, ifIiIdx, thenIiIdx, iff, 
                                                     passIfAnyValidIfCond, passIfAnyValidThenCond);
        }
        /// <summary>
        /// Wraps the five-argument overload, which produces one result from the three field
        /// descriptions.
        /// </summary>
        public override void ConditionalSlc(TaggedRecord rec, ValueDescriptions fldNum1Info, 
                                            ValueDescriptions fldNum2Info, ValueDescriptions fldNum3Info)
        {
            // A null or empty record ends the check with no result recorded anywhere.
            if (RecordUtilities.RecNotNullOrEmpty(rec) == false) { return; }
            var fld3 = rec.GetFirstOccurrenceByNumber<TraditionalField>(fldNum3Info.FieldNumber);
            // The result is attached to the third field, so without it there is no place to record
            // one and the check is skipped.
            if (fld3 == null) { return; }
            var name = fld3.TestNameFormat(string.Format("Value-Dependent-{0}", fldNum1Info.Mnemonic));
            var res = ConditionalSlc(rec, fldNum1Info, fldNum2Info, fldNum3Info, name);
            // Only the first occurrence receives the result, even when the record holds that field
            // more than once.
            fld3.Results.Add(res);
        }
    }
}
