/*
 * Checks a field of 1 to 9 subfields, each holding up to four items read by position. On
 * construction and again at the start of Test, RefineInfoItems wraps the generic items in the
 * nested SMI, TAC, TSC and TDS classes, whose Test overrides carry the item-specific checks. Test
 * runs the base checks, a subfield count check and an item count rule that depends on the first
 * item. Only for a properly shaped field does it go on to the TAC/TSC/TDS presence rules, the
 * TAC-dependent TSC value rule and TestInfoItems. Results are recorded on the field, on each
 * subfield or on the TSC item, depending on the check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Ascii = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer handle the nested item subclasses wherever they
    /// sit in place of a declared InformationItem.
    /// </summary>
    [XmlInclude(typeof(Field_10_042.TDS))]
    [XmlInclude(typeof(Field_10_042.TAC))]
    [XmlInclude(typeof(Field_10_042.TSC))]
    [XmlInclude(typeof(Field_10_042.SMI))]
    public class Field_10_042 : TaggedField
    {
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor. This one sets no metadata and
        /// does not refine items.
        /// </summary>
        public Field_10_042() { }

        public Field_10_042(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "SMT Descriptors";
            Mnemonic = "SMD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Refining here means the items already carry their subclasses right after
            // construction. On a badly shaped field nothing is replaced.
            RefineInfoItems();
        }

        /// <summary>
        /// The field has between 1 and 9 subfields, and every one must hold 1 to 4 information
        /// items. For example, 2 subfields with item counts 4 and 5 are not properly shaped. All of
        /// the item-specific typing and cross-item tests depend on this shape.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1 || SubFields.Count > 9)
                    return false;
                return SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 1 && iiCount <= 4);
            }
        }

        /// <summary>
        /// Wraps items by position. Item 0 always becomes SMI. Items 1 to 3 become TAC, TSC and TDS
        /// only when InfoItemTagAndDataPresent reports them at that index, so an absent position
        /// keeps its generic item. Each wrapper is given the original item's Data and Results.
        /// Calling this again, as Test does, rewraps the items from the same data.
        /// </summary>
        private void RefineInfoItems()
        {
            // Index 0 below is in bounds because ProperShape guarantees at least 1 item per
            // subfield.
            if (!ProperShape)
                return;
            foreach (SubField subField in SubFields)
            {
                // The first item is not guarded by the presence check, so an empty first item is
                // still wrapped as SMI.
                subField.InformationItems[0] = new SMI(subField.InformationItems[0]);
                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 1))
                    subField.InformationItems[1] = new TAC(subField.InformationItems[1]);
                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 2))
                    subField.InformationItems[2] = new TSC(subField.InformationItems[2]);
                if (SubFieldUtilities.InfoItemTagAndDataPresent(subField, 3))
                    subField.InformationItems[3] = new TDS(subField.InformationItems[3]);
            }
        }

        public override void Test()
        {
            // Refining again before testing gives the positional items their subclasses even when
            // the field was built with the parameterless constructor or its subfields changed
            // after construction.
            RefineInfoItems();
            base.Test();
            // This result is recorded before the shape check, so an out-of-range subfield count is
            // still reported when the later tests are skipped.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1U, 9U));
            // This runs before the shape check, so a subfield with 5 items still gets its item
            // count result.
            InfoItemCountDependent();
            // The later tests read items by position and assume 1 to 4 per subfield, so they stop here
            // on any other shape.
            if (!ProperShape)
                return;
            ConditionalTacTscTds();
            ValueConditionalTsc();
            TestInfoItems();
        }

        /// <summary>
        /// For each subfield whose first item is not null or empty, the first item's value sets the
        /// allowed item count. TATTOO, CHEMICAL, BRANDED or CUT allow 3 or 4 items, and any other
        /// value allows exactly 1. For example, "CUT" with 2 items fails the range test, while
        /// "SCAR" with 1 item passes. Subfields with an empty first item get no result. Results are
        /// added to the subfield, not the field.
        /// </summary>
        public void InfoItemCountDependent()
        {
            if (SubFields == null || SubFields.Count == 0)
                return;
            foreach (SubField subField in SubFields)
            {
                InformationItem informationItemAt = SubFieldUtilities.GetInformationItemAt(subField, 0);
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt))
                {
                    string str = Ascii.ToString(informationItemAt.Data);
                    // The raw item count is kept for the description text, while the assertions
                    // use it converted to UInt32.
                    int count = subField.InformationItems.Count;
                    string[] array = new List<string>()
          {
            "TATTOO",
            "CHEMICAL",
            "BRANDED",
            "CUT"
          }.ToArray();
                    // This membership assertion only chooses the branch. Its own result is not
                    // recorded.
                    if (AssertTest.MemberOf(eLevel.Three, "10.042-InfoItemCount", str, array).Results == eResult.SUCCESS)
                    {
                        eResult eResult = AssertTest.InclusiveRange(eLevel.Three, "10.042-InfoItemCount", (object)Convert.ToUInt32(subField.InformationItems.Count), (object)3, (object)4, false, new int?()).Results;
                        string description = string.Format("{0} Specified, So 3 Or 4 Information Items Allowed. {1} Is In Inclusive Range 3 to 4.", (object)str, (object)count);
                        subField.Results.Add(new Result(eLevel.Three, "10.042-InfoItemCount", eResult, description));
                    }
                    else
                    {
                        eResult eResult = AssertTest.Equal(eLevel.Three, "10.042-InfoItemCount", (object)Convert.ToUInt32(subField.InformationItems.Count), (object)1, false, new int?()).Results;
                        string description = string.Format("TATTOO Types Not Specified, So 1 Information Item Allowed. {0} Equals 1.", (object)count);
                        subField.Results.Add(new Result(eLevel.Three, "10.042-InfoItemCount", eResult, description));
                    }
                }
            }
        }

        /// <summary>
        /// For each subfield whose first item is not empty, checks that TAC, TSC and TDS are
        /// present or absent according to whether the first item is SCAR or MARK, matched exactly
        /// and case-sensitively. The code value is computed as "not SCAR/MARK and present". TAC and
        /// TSC are judged only when the first item is not SCAR/MARK or the item is present. So
        /// "TATTOO" without TAC fails, "SCAR" with TAC fails, and "SCAR" without TAC records
        /// nothing. Results go on the subfield at level Two.
        /// </summary>
        public void ConditionalTacTscTds()
        {
            if (SubFields == null || SubFields.Count == 0)
                return;
            foreach (SubField subField in SubFields)
            {
                InformationItem informationItemAt1 = SubFieldUtilities.GetInformationItemAt(subField, 0);
                bool flag = SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt1);
                if (!flag)
                {
                    string str = Ascii.ToString(informationItemAt1.Data);
                    InformationItem informationItemAt2 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                    InformationItem informationItemAt3 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                    InformationItem informationItemAt4 = SubFieldUtilities.GetInformationItemAt(subField, 3);
                    bool VAR_SCAR_MARK = new string[]
          {
            "SCAR",
            "MARK"
          }.Contains(str);
                    bool tac = !SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt2);
                    bool tsc = !SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt3);
                    bool tds = !SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt4);
                    if (!VAR_SCAR_MARK || tac)
                    {
                        eResult eResult = !(VAR_SCAR_MARK || !tac) ? eResult.SUCCESS : eResult.FAILURE;
                        subField.Results.Add(new Result(eLevel.Two, "10.042-TAC-Conditional: TAC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", eResult, ""));
                    }
                    if (!VAR_SCAR_MARK || tsc)
                    {
                        eResult eResult = !(VAR_SCAR_MARK || !tsc) ? eResult.SUCCESS : eResult.FAILURE;
                        subField.Results.Add(new Result(eLevel.Two, "10.042-TSC-Conditional: TSC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", eResult, ""));
                    }
                    // TDS gets a result only when it is present, and that result fails when the
                    // first item is SCAR or MARK.
                    if (tds)
                    {
                        eResult eResult = !VAR_SCAR_MARK ? eResult.SUCCESS : eResult.FAILURE;
                        subField.Results.Add(new Result(eLevel.Two, "10.042-TSD-Conditional: If TSD Is Present, SMI Not Member Of 'SCAR', 'MARK'.", eResult, ""));
                    }
                }
            }
        }

        /// <summary>
        /// When both TAC and TSC are non-empty, the TAC value picks one Table 67 subclass list and
        /// TSC must be a member of it. For example, TAC "PLANT" requires TSC to be in
        /// Table67PlantSubClassCodes. The result is added to the TSC item rather than the subfield.
        /// Its description lists the allowed codes joined by commas.
        /// </summary>
        public void ValueConditionalTsc()
        {
            if (SubFields == null || SubFields.Count == 0)
                return;
            foreach (SubField subField in SubFields)
            {
                InformationItem informationItemAt1 = SubFieldUtilities.GetInformationItemAt(subField, 1);
                InformationItem informationItemAt2 = SubFieldUtilities.GetInformationItemAt(subField, 2);
                if (!SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt1) && !SubFieldUtilities.InformationItemIsNullOrEmpty(informationItemAt2))
                {
                    string str1 = Ascii.ToString(informationItemAt1.Data);
                    string str2 = Ascii.ToString(informationItemAt2.Data);
                    string VAR_testName = "10.042-TSC-ValueDependent";
                    string str3 = string.Format("TAC Equals {0}, So TSC Must Be Member Of ", (object)str1);
                    List<string> subClassCodes;
                    switch (str1)
                    {
                        case "HUMAN":
                            subClassCodes = AnsiPelsalioTables_2011.Table67HumanSubClassCodes;
                            break;
                        case "ANIMAL":
                            subClassCodes = AnsiPelsalioTables_2011.Table67AnimalSubClassCodes;
                            break;
                        case "PLANT":
                            subClassCodes = AnsiPelsalioTables_2011.Table67PlantSubClassCodes;
                            break;
                        case "FLAG":
                            subClassCodes = AnsiPelsalioTables_2011.Table67FlagSubClassCodes;
                            break;
                        case "OBJECT":
                            subClassCodes = AnsiPelsalioTables_2011.Table67ObjectSubClassCodes;
                            break;
                        case "ABSTRACT":
                            subClassCodes = AnsiPelsalioTables_2011.Table67AbstractSubClassCodes;
                            break;
                        case "SYMBOL":
                            subClassCodes = AnsiPelsalioTables_2011.Table67SymbolSubClassCodes;
                            break;
                        case "OTHER":
                            subClassCodes = AnsiPelsalioTables_2011.Table67OtherSubClassCodes;
                            break;
                        default:
                            subClassCodes = null;
                            break;
                    }
                    // A TAC value outside the eight switch cases selects no list, so no dependent
                    // result is recorded. TAC's own Test checks the value against these same eight
                    // names.
                    if (subClassCodes != null)
                    {
                        string VAR_description = string.Format("{0} [{1}]", (object)str3, (object)string.Join(",", subClassCodes));
                        eResult eResult = subClassCodes.Contains(str2) ? eResult.SUCCESS : eResult.FAILURE;
                        informationItemAt2.Results.Add(new Result(eLevel.Three, VAR_testName, eResult, VAR_description));
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the first item of a subfield. It is the only wrapper marked Mandatory. Its value
        /// decides both the item count rule and the SCAR/MARK presence rules at field level.
        /// </summary>
        public class SMI : InformationItem
        {
            public SMI()
            {
            }

            /// <summary>
            /// Takes Data, Results and the parent record type and field number from the generic
            /// item it replaces. Other properties of that item are not taken over.
            /// </summary>
            public SMI(InformationItem item)
            {
                Mnemonic = "SMI";
                ContentDescription = "smt code indicator";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3U, 8U));
                // Every listed code is 3 to 8 letters, from CUT to PIERCING, so a listed value
                // also passes the two checks above.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new string[] { "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" }));
            }
        }

        /// <summary>
        /// Wraps the second item. Its allowed values are the same eight names ValueConditionalTsc
        /// switches on to choose a subclass list.
        /// </summary>
        public class TAC : InformationItem
        {
            public TAC()
            {
            }

            public TAC(InformationItem item)
            {
                Mnemonic = "TAC";
                ContentDescription = "tattoo class";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 4U, 8U));
                // The lengths run from 4 for FLAG to 8 for ABSTRACT, which is the same as the
                // count range checked above.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new string[] { "HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER" }));
            }
        }

        /// <summary>
        /// Wraps the fourth item. It has no Test override, so it gets no item-specific typing or
        /// value checks here, only the field-level presence rule.
        /// </summary>
        public class TDS : InformationItem
        {
            public TDS()
            {
            }

            public TDS(InformationItem item)
            {
                Mnemonic = "TDS";
                ContentDescription = "tattoo description";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Dependent;
            }
        }

        /// <summary>
        /// Wraps the third item. It allows 3 to 11 alphabetic characters and checks its value
        /// against every Table 67 subclass list at once.
        /// </summary>
        public class TSC : InformationItem
        {
            public TSC()
            {
            }

            public TSC(InformationItem item)
            {
                Mnemonic = "TSC";
                ContentDescription = "tattoo subclass";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3U, 11U));
                Results.Add(TestValues());
            }

            /// <summary>
            /// Merges all eight Table 67 subclass lists and tests membership in the union without
            /// looking at TAC. A code listed only under ANIMAL therefore passes here even with TAC
            /// "HUMAN", and only fails in the field-level ValueConditionalTsc. The MemberOf outcome
            /// is re-wrapped with the same level and name but with this method's description. The
            /// merged list is rebuilt on every call.
            /// </summary>
            private Result TestValues()
            {
                string VAR_data = Ascii.ToString(Data);
                string VAR_descrition = string.Format("10.042-TSC-Value: Value Present ({0}) Member Of Subclass Codes in Table 67", (object)VAR_data);
                List<string> VAR_TATTOO_SUB_CLASS_CODES_TABLE_67 = new List<string>();
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67HumanSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67AnimalSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67PlantSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67FlagSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67ObjectSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67AbstractSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67SymbolSubClassCodes);
                VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.AddRange(AnsiPelsalioTables_2011.Table67OtherSubClassCodes);
                Result memberOf = AssertTest.MemberOf(eLevel.Two, "10.042-TSC-Value", VAR_data, VAR_TATTOO_SUB_CLASS_CODES_TABLE_67.ToArray());
                return new Result(eLevel.Two, "10.042-TSC-Value", memberOf.Results, VAR_descrition);
            }
        }
    }
}
