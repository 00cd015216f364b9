using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    /// <summary>
    /// Base object for all field-level test implementations.
    /// </summary>
    public class FieldLevelTestsMrt : Library_AN.Tests.FieldLevelTestsBase
    {
        /// <summary>
        /// A single information item is always implied.
        /// </summary>
        protected const int DefaultMinInformationItemCount = 1;
        /// <summary>
        /// Each element contains a single subfield, so at least one is always present.
        /// </summary>
        protected const int DefaultMinSubfieldCount = 1;

        /// <summary>
        /// Tests the info item separator count for the provided field, and all expected subfields and their information items.<para/>
        /// This is only applicable to multi- and variable-item elements.<para/>
        /// Field level expectations are provided by the field definition assigned to the provided field object, which is a <see cref="TaggedFieldMrt"/> instance, and is retrieved from the <see cref="DefinitionElement"/>, referenced by the 
        /// provided field.<para/>
        /// Subfield and information item expectations are provided by the corresponding elements within the corresponding field definition element.
        /// </summary>
        /// <param name="field">The <see cref="TaggedFieldMrt"/> instance to test for the expected info item separator count within itself, and all subfields and their information items.</param>
        public virtual void AddTestInfoItemSeparatorCountRepeatingTest(TaggedFieldMrt field)
        {
            if (field == null || !field.SubFields.Any() || null == field.FieldDef)
            {
                return;
            }

            // Test names are numbered per subfield starting at 1, so each subfield's result
            // carries its own ordinal, such as a first and second subfield giving 1 and 2.
            var num = 1u;
            foreach (var sf in field.SubFields)
            {
                // The null check on FieldDef here cannot fire, because the guard above already
                // returned for a null definition. A missing InfoItemCount falls through to 0 and
                // is then raised to 1.
                var expIiCount = null == field.FieldDef ? 
                    DefaultMinInformationItemCount : null == field.FieldDef.Ele_InfoItemCount ? 0u : field.FieldDef.Ele_InfoItemCount.Value;
                // A count of zero would let a subfield with no information items pass the minimum
                // comparison, so it is raised to the enforced floor of 1.
                if (0u == expIiCount)
                {
                    expIiCount = 1;
                }
                var reason = string.Format("A <{0}> value of ({1}) indicates that the number of information items may vary. In this case, the <{2}> value ({3}) " +
                    "indicates the minimum number of information items present. Note a minimum of {4} is enforced because all subfields must have at least one Information Item.",
                    InfoItemsVary.ElementName, field.FieldDef.Ele_InfoItemsVary.GetValueRaw(),
                    InfoItemCount.ElementName, expIiCount,
                    DefaultMinInformationItemCount);
                eResult result;
                // The compareFlag argument is DefaultMinInformationItemCount (1), which is
                // positive and so selects an "at least" comparison. With an expected count of 3, a
                // subfield carrying 3 or 5 items passes and one carrying 2 fails.
                var desc = GetInformationItemsExpectedDescriptionAndResult(sf, expIiCount, out result, DefaultMinInformationItemCount);

                // The counter is incremented after use, so the first subfield gets ordinal 1.
                var tName = new TestNameFormatterMrt().TestNameFormat(field.FieldDef, InfoItemCount.ElementName, num++);
                var res = new ResultMrt(eLevel.Parse, tName, result, new List<MrtTestReference>
                {
                    new MrtTestReference(reason, false), new MrtTestReference(field.FieldDef.Ele_InfoItemsVary), new MrtTestReference(field.FieldDef.Ele_InfoItemCount)
                },
                    desc);
                // Results attach to each subfield rather than to the field, so a failure is
                // reported against the subfield that caused it.
                sf.Results.Add(res);
            }
        }

        /// <summary>
        /// Tests the info item separator count for the provided field, and all expected subfields and their information items.<para/>
        /// This is only applicable to multi- and variable-item elements.<para/>
        /// Field level expectations are provided by the field definition assigned to the provided field object, which is a <see cref="TaggedFieldMrt"/> instance, and is retrieved from the <see cref="DefinitionElement"/>, referenced by the 
        /// provided field.<para/>
        /// Subfield and information item expectations are provided by the corresponding elements within the corresponding field definition element.
        /// </summary>
        /// <param name="field">The <see cref="TaggedFieldMrt"/> instance to test for the expected info item separator count within itself, and all subfields and their information items.</param>
        public virtual void AddTestInfoItemSeparatorCountTest(TaggedFieldMrt field)
        {
            if (field == null || !field.SubFields.Any() || null == field.FieldDef)
            {
                return;
            }

            var num = 1u;
            foreach (var sf in field.SubFields)
            {
                var expIiCount = null == field.FieldDef ?
                    DefaultMinInformationItemCount : null == field.FieldDef.Ele_InfoItemCount ? 0u : field.FieldDef.Ele_InfoItemCount.Value;
                if (0u == expIiCount)
                {
                    expIiCount = 1;
                }

                // Unlike the repeating variant, this check is exact. A field defining 3 items
                // needs exactly 3 in every subfield, because empty items still have to be
                // delimited.
                var reason = string.Format("The <{0}> value ({1}) is used to determine the number of information items present, but a minimum of 1 is enforced because all subfields must have at least one Information Item. Note: all defined information items must be present (indicated by separator characters), even if the data is not present.",
                    InfoItemCount.ElementName, expIiCount);
                var testName = new TestNameFormatterMrt().TestNameFormat(field.FieldDef, InfoItemCount.ElementName, num++);
                eResult result;
                // No compareFlag is passed, so the default of 0 demands equality with the expected
                // count.
                var resultParam = GetInformationItemsExpectedDescriptionAndResult(sf, expIiCount, out result);

                var res = new ResultMrt(eLevel.Parse, testName, result, 
                    new List<MrtTestReference> { new MrtTestReference(reason, false), new MrtTestReference(field.FieldDef.Ele_InfoItemCount) }, resultParam);
                sf.Results.Add(res);
            }
        }

        /// <summary>
        /// This is applicable to single-item and multi-item, fixed- and variable-length elements.<para/>
        /// Tests the <see cref="MaxOccur"/> element of the provided <see cref="field"/>.<para/>
        /// The number of subfields present must not exceed the maximum, unless the maximum is unlimited.
        /// </summary>
        /// <param name="field">The <see cref="TaggedFieldMrt"/> instance to test for its maximum occurrence (DataItem length) validity.</param>
        public virtual void AddTestMaxOccur(TaggedFieldMrt field)
        {
            if (field== null || null == field.FieldDef)
            {
                return;
            }

            // The guard above covers only a null field or definition, so Ele_MaxOccur is assumed
            // to be present for every definition that reaches this line.
            var max = field.FieldDef.Ele_MaxOccur.Value;

            // An unlimited maximum makes the numeric Value irrelevant. The result line checks this
            // flag first, so whatever Value holds is never compared.
            var maxOccurSizeIsUnlimited = field.FieldDef.Ele_MaxOccur.ValueType == MaxOccur.eMaxOccurType.Unbound;

            var reason = string.Format("For tagged fields, the <{0}> value ({1}) is used to specify the maximum number of subfields.", 
                MaxOccur.ElementName, field.FieldDef.Ele_MaxOccur.GetValueRaw());
            var resultParam = string.Format("The maximum number of subfields allowed is {0}. The number of subfields present is {1}",
                maxOccurSizeIsUnlimited ? "unlimited" : field.FieldDef.Ele_MaxOccur.GetValueRaw(),
                field.SubFields.Count);

            // The subfield count is compared against a uint maximum, for example 4 subfields
            // against a maximum of 3 gives DATA_ERROR.
            var result = maxOccurSizeIsUnlimited ? eResult.Ok : field.SubFields.Count <= max ? eResult.Ok : eResult.Error;
            var testName = new TestNameFormatterMrt().TestNameFormat(field.FieldDef, MaxOccur.ElementName);
            field.Results.Add(new ResultMrt(eLevel.Parse, testName, result, 
                new List<MrtTestReference> { new MrtTestReference(reason, false), new MrtTestReference(field.FieldDef.Ele_MaxOccur) }, resultParam));
        }

        /// <summary>
        /// This is applicable to single-item and multi-item, fixed- and variable-length elements.<para/>
        /// Tests the <see cref="MinOccur"/> element of the provided <see cref="field"/>.<para/>
        /// The number of subfields present must be at least the minimum, and a minimum of 1 is always enforced.
        /// </summary>
        /// <param name="field">The <see cref="TaggedFieldMrt"/> instance to test for its minimum occurrence (DataItem length) validity.</param>
        public virtual void AddTestMinOccur(TaggedFieldMrt field)
        {
            if (field== null || null == field.FieldDef)
            {
                return;
            }

            var min = field.FieldDef.Ele_MinOccur.Value;
            // A minimum of 0 is raised to 1, so a field that is present but has no subfields
            // always fails. The reason text still shows the raw MinOccur value, while the result
            // text shows the enforced minimum.
            if (0u == min)
            {
                min = 1;
            }
            var reason = string.Format("For tagged fields, the <{0}> value ({1}) is used to specify the minimum number of subfields. Note: a minimum of 1 is always enforced because all tagged fields must have at least one Subfield.",
                MinOccur.ElementName, field.FieldDef.Ele_MinOccur.GetValueRaw());
            var resultParam = string.Format("The the minimum number of subfields allowed is {0}. The number of subfields present is {1}.",
                min,
                field.SubFields.Count);

            // For example, a MinOccur of 0 with 0 subfields gives DATA_ERROR, because the enforced
            // minimum is 1.
            var result = field.SubFields.Count >= min ? eResult.Ok : eResult.Error;
            var testName = new TestNameFormatterMrt().TestNameFormat(field.FieldDef, MinOccur.ElementName);
            field.Results.Add(new ResultMrt(eLevel.Parse, testName, result, 
                new List<MrtTestReference> { new MrtTestReference(reason, false), new MrtTestReference(field.FieldDef.Ele_MinOccur) }, resultParam));
        }

        /// <summary>
        /// This is applicable to single-item and multi-item, fixed- and variable-length elements.<para/>
        /// Tests that all subfields only have one separator character between their information items, and if the tagged field's <see cref="ContentType"/> is <see cref="ContentType.SinglePartSingleItem"/> (""), or <see cref="ContentType.SinglePartMultiItem"/> ("SP"), test that a single information item is present.
        /// </summary>
        /// <param name="field">The <see cref="TaggedFieldMrt"/> to test for single info item (and single-protected) subfield occurrence(s).</param>
        public virtual void AddTestSingleInfoItemSeparatorCounts(TaggedFieldMrt field)
        {
            if (field == null || !field.SubFields.Any() || null == field.FieldDef)
            {
                return;
            }

            // The list is reassigned only for the two single-part definition types. For any other
            // type, every subfield receives the same empty list instance.
            var reason = new List<MrtTestReference>();
            var num = 1u;
            foreach (var sf in field.SubFields)
            {
                if (field.FieldDef.FieldDefType.Equals(FieldDef.eFieldDefType.FieldSingleEntry))
                {
                    reason = new List<MrtTestReference>
                    {
                        new MrtTestReference(string.Format("The combination of the <{0}> value being ({1}) and an empty or missing <{2}> value indicates that the data is contained in a single information item.",
                            ContentType.ElementName, field.FieldDef.Ele_ContentType.Value,
                            InfoItem.ElementName), false), new MrtTestReference(field.FieldDef.Ele_ContentType)
                    };
                }
                else if (field.FieldDef.FieldDefType.Equals(FieldDef.eFieldDefType.FieldMultipleEntries))
                {
                    reason = new List<MrtTestReference>
                    {
                        new MrtTestReference(string.Format("The combination of the <{0}> value ({1}) being greater than 1 and an empty or missing <{2}> value indicates that the data is contained in multiple subfields, each containing 1 information item.",
                                MaxOccur.ElementName, field.FieldDef.Ele_MaxOccur.GetValueRaw(),
                                InfoItem.ElementName), false), new MrtTestReference(field.FieldDef.Ele_ContentType)
                    };
                }

                eResult result;
                // Exactly one information item is required per subfield, whatever the definition
                // type.
                var desc = GetInformationItemsExpectedDescriptionAndResult(sf, DefaultMinInformationItemCount, out result);
                var tName = new TestNameFormatterMrt().TestNameFormat(field.FieldDef, InfoItemCount.ElementName, num++);
                var res = new ResultMrt(eLevel.Parse, tName, result, reason, desc);
                sf.Results.Add(res);
            }
        }
        
        /// <summary>
        /// Gets the string that describes the associated result parameter with the calculated result.
        /// </summary>
        /// <param name="sf">The sf.</param>
        /// <param name="iiCountExpected">The ii count expected.</param>
        /// <param name="result">The result.</param>
        /// <param name="compareFlag">The compare flag (-1 = expect <paramref name="iiCountExpected"/> OR LESS!, 1 = expect <paramref name="iiCountExpected"/> OR MORE!, else = exact).</param>
        /// <returns>System.String.</returns>
        protected string GetInformationItemsExpectedDescriptionAndResult(SubField sf, uint iiCountExpected, out eResult result, int compareFlag = 0)
        {
            // The count comes from the information item tags actually present in the subfield, not
            // from the definition.
            var iiCountTagFile = SubFieldUtilities.CountInfoItemTagsPresent(sf);
            // A negative flag gives "at most", a positive flag gives "at least", and 0 gives exact
            // equality. For example, 2 present against 3 expected passes only when the flag is
            // negative.
            result = (compareFlag == 0 ? iiCountExpected == iiCountTagFile : compareFlag < 0 ? iiCountTagFile <= iiCountExpected : iiCountTagFile >= iiCountExpected) ?
                eResult.Ok :
                eResult.Error;

            // The padding spaces belong to the fragment so the template reads "The number" or "The
            // minimum number" without doubled spaces.
            var sAdd = compareFlag == 0 ? " " : compareFlag < 0 ? " maximum " : " minimum ";
            return string.Format("The{2}number of information items expected is ({0}), and the number of information items present is ({1}).",
                iiCountExpected, iiCountTagFile, sAdd);
        }
    }
}
