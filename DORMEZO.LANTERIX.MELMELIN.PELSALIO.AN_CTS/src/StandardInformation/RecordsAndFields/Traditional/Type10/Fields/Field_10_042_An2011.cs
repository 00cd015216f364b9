/*
 * Checks one 10.042 field of a Type-10 record, where each subfield holds an SMI item that may be
 * followed by TAC, TSC and TDS items. The constructor and Test both rewrap those items with their
 * descriptions through RefineInfoItems, so the later item tests use the right rules. Test then
 * adds the subfield-count result and the per-subfield item-count results. Only when ProperShape
 * holds does it run the SMI-dependent presence checks, the TAC-to-TSC table check and finally the
 * per-item tests. Field_10_042_An2013 reuses all of this and changes only the TSC description,
 * through the virtual GetTsc.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// Version specific field.
    /// </summary>
    [XmlInclude(typeof(Info_10_042_SMI_2011))]
    [XmlInclude(typeof(Info_10_042_TAC_2011))]
    [XmlInclude(typeof(Info_10_042_TSC_2011))]
    [XmlInclude(typeof(Info_10_042_TDS_2011))]
    public class Field_10_042_An2011 : TaggedField
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Field_10_042_An2011()
        { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="baseField">base field</param>
        public Field_10_042_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "SMT Descriptors";
            Mnemonic = "SMD";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // GetTsc is virtual, so when an An2013 field is built this call already uses the 2013
            // TSC description, because C# dispatches virtual calls to the derived override even
            // inside a base constructor.
            RefineInfoItems();
        }

        /// <summary>
        /// Is the field the proper shape?  Did it parse properly?
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // Shape needs 1 to 9 subfields, each with 1, 3 or 4 items. It does not check that
                // the count suits the SMI value; InfoItemCountDependent reports that. So a SCAR
                // subfield with 3 items still counts as proper shape.
                if (SubFields.Count < 1 || SubFields.Count > 9)
                {
                    return false;
                }
                // Shape accepts the item counts InfoItemCountDependent allows: one for SCAR or MARK
                // and three or four for tattoo types; a count that does not suit the SMI is reported
                // by that test.
                return SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount == 1 || iiCount == 3 || iiCount == 4);
            }
        }

        /// <summary>
        /// Adds aspects of the field shape to the field result set.
        /// </summary>
        public override void Test()
        {
            // Rewrapping before base.Test keeps each item bound to its 10.042 description for
            // every test that follows.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));
            // The count checks run before the shape gate, so a bad item count is still reported
            // when the later checks are skipped.
            InfoItemCountDependent();

            // ConditionalTacTscTds and ValueConditionalTsc read items by position 1 to 3, and
            // TestInfoItems relies on the refined items, so all three run only on a proper shape.
            if (!ProperShape)
            {
                // Can't loop as required subfields missing...
                return;
            }

            //// Field Level Test.
            ConditionalTacTscTds();
            // The subclass check runs only once shape is proper; a subfield without TAC or TSC is
            // skipped by it.
            ValueConditionalTsc();
            //// Perform after the field level tests as field level tests
            //// can modify field level test results/state.
            base.TestInfoItems();
        }

        /// <summary>
        /// Perform the Field-Level conditional tests for 10.042-TAC, 10.042-TSC and 10.042-TDS.
        /// </summary>
        public void ConditionalTacTscTds()
        {
            if (SubFields == null || SubFields.Count == 0)
            {
                return;
            }
            // A subfield with an empty SMI is skipped and gets no conditional results.
            foreach (var sf in SubFields.ToList())
            {
                var smi = sf.GetInformationItemAt<InformationItem>(0);
                if (smi.InformationItemIsNullOrEmpty())
                {
                    continue;
                }
                var smiValue = smi.GetValueString();
                var tac = sf.GetInformationItemAt<InformationItem>(1);
                var tsc = sf.GetInformationItemAt<InformationItem>(2);
                var tds = sf.GetInformationItemAt<InformationItem>(3);
                var smiIsScarMark = new[] {"SCAR", "MARK"}.Contains(smiValue);
                // Despite their names, these three flags are true when the item is present.
                var tacIsNullOrEmpty = !tac.InformationItemIsNullOrEmpty();
                var tscIsNullOrEmpty = !tsc.InformationItemIsNullOrEmpty();
                var tdsIsNullOrEmpty = !tds.InformationItemIsNullOrEmpty();

                // SMILIncid : TAC
                if (!smiIsScarMark || tacIsNullOrEmpty)
                {
                    // A result is added unless SMI is SCAR or MARK and TAC is absent. For example,
                    // TATTOO with TAC gives Ok, TATTOO without TAC gives Error, SCAR with TAC
                    // gives Error, and SCAR without TAC adds nothing.
                    var result = !smiIsScarMark && tacIsNullOrEmpty
                                   ? eResult.Ok
                                   : eResult.Error;
                    sf.Results.Add(new Result(
                                     eLevel.L1,
                                     "10.042-TAC-Conditional: TAC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.",
                                     result));
                }

                // SMILIncid : TSC
                if (!smiIsScarMark || tscIsNullOrEmpty)
                {
                    // This applies the same rule as the TAC check to TSC, with the same four
                    // outcomes.
                    var result = !smiIsScarMark && tscIsNullOrEmpty
                                   ? eResult.Ok
                                   : eResult.Error;
                    sf.Results.Add(new Result(
                                     eLevel.L1,
                                     "10.042-TSC-Conditional: TSC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.",
                                     result));
                }

                // SMILIncid : TDS
                if (tdsIsNullOrEmpty)
                {
                    // TDS is judged only when it is present: Ok for an SMI other than SCAR or
                    // MARK, Error for SCAR or MARK. An absent TDS adds no result.
                    var result = !smiIsScarMark ? eResult.Ok : eResult.Error;
                    sf.Results.Add(new Result(
                                     eLevel.L1,
                                     "10.042-TSD-Conditional: If TSD Is Present, SMI Not Member Of 'SCAR', 'MARK'.",
                                     result));
                }
            }
        }

        public void InfoItemCountDependent()
        {
            // TestNameFormat builds the one test name shared by every count result this method
            // adds.
            var testName = TestNameFormat("InfoItemCount");
            if (SubFields == null || SubFields.Count == 0)
            {
                return;
            }
            foreach (var sf in SubFields.ToList())
            {
                var smi = sf.GetInformationItemAt<InformationItem>(0);
                // With an empty SMI, the subfield's item count is not checked here.
                if (smi.InformationItemIsNullOrEmpty())
                {
                    continue;
                }
                var smiValue = smi.GetValueString();
                var iiCount = sf.InformationItems.Count;
                var tattooTypes = new List<string>
                                  {
                                    "TATTOO", "CHEMICAL",
                                    "BRANDED", "CUT"
                                  };
                // The MemberOf result only selects the branch below; it is not added to any result
                // set.
                var assertResult = AssertTest.MemberOf(eLevel.L1, testName,
                  smiValue,
                  tattooTypes.ToArray()).Results;
                eResult result;
                string message;
                // A tattoo-type SMI requires 3 or 4 items, so CHEMICAL with 4 items is in range
                // and CHEMICAL with 2 is not. The continue keeps the single-item check below from
                // also running.
                if (assertResult == eResult.Ok)
                {
                    result = AssertTest.InclusiveRange(
                      eLevel.L1, testName, (uint)sf.InformationItems.Count,
                      3, 4).Results;
                    message = string.Format(
                        "{0} Specified, So 3 Or 4 Information Items Allowed. {1} Is In Inclusive Range 3 to 4.",
                        smiValue,
                        iiCount);
                    sf.Results.Add(new Result(
                                     eLevel.L1,
                                     testName,
                                     result,
                                     message));
                    continue;
                }
                // Any other non-empty SMI, such as SCAR or MARK, must have exactly one item.
                result = AssertTest.Equal(
                  eLevel.L1, testName, (uint)sf.InformationItems.Count, 1)
                                           .Results;
                message = string.Format(
                    "TATTOO Types Not Specified, So 1 Information Item Allowed. {0} Equals 1.",
                    iiCount);
                sf.Results.Add(new Result(
                                 eLevel.L1,
                                 testName,
                                 result,
                                 message));
            }
        }

        public void ValueConditionalTsc()
        {
            if (SubFields == null || SubFields.Count == 0)
            {
                return;
            }
            foreach (var sf in SubFields.ToList())
            {
                var tac = sf.GetInformationItemAt<InformationItem>(1);
                var tsc = sf.GetInformationItemAt<InformationItem>(2);
                // Without both TAC and TSC there is nothing to match, so the subfield is skipped.
                if (tac.InformationItemIsNullOrEmpty()
                    || tsc.InformationItemIsNullOrEmpty())
                {
                    continue;
                }
                var tacValueString = tac.GetValueString();
                var tscValueString = tsc.GetValueString();
                eResult result;
                var testEquals = string.Format("TAC Equals {0}, So TSC Must Be Member Of ", tacValueString);
                List<string> listSubClasses;
                // The TAC value picks the 2011 table list of allowed TSC codes. Any other TAC
                // value leaves the list null, and that subfield gets no value-dependent result.
                switch (tacValueString)
                {
                    case "HUMAN":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes;
                        break;
                    case "ANIMAL":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes;
                        break;
                    case "PLANT":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes;
                        break;
                    case "FLAG":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes;
                        break;
                    case "OBJECT":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes;
                        break;
                    case "ABSTRACT":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes;
                        break;
                    case "SYMBOL":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes;
                        break;
                    case "OTHER":
                        listSubClasses = AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes;
                        break;
                    default:
                        listSubClasses = null;
                        break;
                }
                var equalSb = new System.Text.StringBuilder();
                if (listSubClasses == null)
                {
                    continue;
                }
                // This builds the allowed codes as a comma list and then drops the final comma, so
                // a list of A and B gives the message suffix [A,B].
                foreach (var item in listSubClasses.ToList())
                {
                    equalSb.Append(string.Format("{0},", item));
                }
                equalSb.Remove(equalSb.Length - 1, 1);
                var equalMsg = string.Format("{0} [{1}]", testEquals, equalSb);
                // The TSC value must exactly match a listed code. The result goes on the TSC item
                // rather than on the subfield.
                result = listSubClasses.Contains(tscValueString)
                    ? eResult.Ok
                    : eResult.Error;
                tsc.Results.Add(new Result(
                                  eLevel.L1,
                                  "10.042-TSC-ValueDependent",
                                  result,
                                  equalMsg));
            }
        }
        /// <summary>
        /// Field_10_042_An2013 overrides this to attach the 2013 TSC description instead of the
        /// 2011 one.
        /// </summary>
        protected virtual InformationItem GetTsc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_10_042_TSC_2011());
        }

        private void RefineInfoItems()
        {
            foreach (var sf in SubFields.ToList())
            {
                // SMI at index 0 is wrapped on every subfield without a tag check. TAC, TSC and
                // TDS are wrapped only when their tag is present.
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_042_SMI_2011());
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_042_TAC_2011());
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = GetTsc(sf.InformationItems[2]);
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_10_042_TDS_2011());
                }
            }
        }
    }

    /// <summary>
    /// Version specific field.
    /// </summary>
    [XmlInclude(typeof(Info_10_042_SMI_2011))]
    [XmlInclude(typeof(Info_10_042_TAC_2011))]
    [XmlInclude(typeof(Info_10_042_TSC_2013))]
    [XmlInclude(typeof(Info_10_042_TDS_2011))]
    public class Field_10_042_An2013 : Field_10_042_An2011
    {
        public Field_10_042_An2013()
        { }

        /// <summary>
        /// Passing through to the base constructor sets the same content, mnemonic and structure;
        /// only the GetTsc override differs.
        /// </summary>
        public Field_10_042_An2013(TaggedField baseField) : base(baseField)
        { }
        protected override InformationItem GetTsc(IInformationItem ii)
        {
            return new InformationItem(ii, new Info_10_042_TSC_2013());
        }
    }
}
