using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// XmlSerializer can only write the nested SMI, TAC, TSC and TDS objects placed into
    /// InformationItems if they are declared here. A new nested item type needs its own XmlInclude.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof (Field_10_042.TAC))]
    [System.Xml.Serialization.XmlInclude(typeof (Field_10_042.TDS))]
    [System.Xml.Serialization.XmlInclude(typeof (Field_10_042.SMI))]
    [System.Xml.Serialization.XmlInclude(typeof (Field_10_042.TSC))]
    public class Field_10_042 : Field
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It sets no name or condition and does not
        /// refine items.
        /// </summary>
        public Field_10_042() : base() { }

        public Field_10_042(IField baseField)
            : base(baseField)
        {
            Name = "SMT Descriptors";
            Abbreviation = "SMD";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// The field is well shaped only with 1 to 9 subfields that each hold 1 to 4 items. A
        /// subfield with more items makes the whole field fail this, and Test then skips every
        /// check after the item count check.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // field must have 1 up to 9 subfields
                if (SubFields.Count < 1 || SubFields.Count > 9) return false;

                // all subfields contain 1 to 4 info items
                return SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 1 && iiCount <= 4);
            }
        }

        /// <summary>
        /// Runs from both the constructor and Test, and does nothing unless ProperShape holds. SMI
        /// is always wrapped, so its Mandatory condition is checked even when it is empty. Items 1
        /// to 3 are wrapped only when tag and data are present, so an absent item stays generic and
        /// no Dependent condition is applied to it.
        /// </summary>
        private void RefineInfoItems()
        {
            // field must have the proper shape
            if (!ProperShape) return;

            // refine field and subfield info items
            foreach (var subField in SubFields)
            {
                // inspect each subfield and refine attributes of its info items
                subField.InformationItems[0] = new SMI(subField.InformationItems[0]);
                if (subField.InfoItemTagAndDataPresent(1)) subField.InformationItems[1] = new TAC(subField.InformationItems[1]);
                if (subField.InfoItemTagAndDataPresent(2)) subField.InformationItems[2] = new TSC(subField.InformationItems[2]);
                if (subField.InfoItemTagAndDataPresent(3)) subField.InformationItems[3] = new TDS(subField.InformationItems[3]);
            }
        }

        public override void Test()
        {
            // Must come before base.Test and TestInfoItems so they see the typed items. It also
            // covers objects made by the parameterless constructor, which never refined them.
            RefineInfoItems();              // check field and subfield info items

            base.Test();                    // check mandatory/optional attributes and add results

            // 10.042:12: number of subfields must be [1,9]
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));

            // Runs before the shape gate because it reports the counts that ProperShape
            // rejects.
            InfoItemCountDependent();       // 10.042:5 through 10.042:7

            // if field does not have proper shape, there's no more to do
            if (!ProperShape) return;

            // Everything from here on reads items 1 to 3 through GetInformationItemAt, which
            // gives null for a position the subfield lacks.
            ConditionalTacTscTds();         // 10.042:8 and 10.042:9 and 10.042:10

            ValueConditionalTsc();          // 10.042:13 and 10.042:14 and 10.042:15 and 10.042:16 and 10.042:17

            TestInfoItems();                // test all info item attributes
        }

        // 10.042:5 through 10.042:7
        // if SMI is member of {TATTOO, CHEMICAL, BRANDED, CUT}, then must have 3 or 4 information items
        // otherwise must have only 1 information item
        private void InfoItemCountDependent()
        {
            // preconditions
            if (SubFields == null || SubFields.Count == 0) return;

            // for each subField
            foreach (var subField in SubFields)
            {
                // access SMI
                var infoItem = subField.GetInformationItemAt(0);

                // if NULL or empty, inapplicable
                if (infoItem.InformationItemIsNullOrEmpty()) continue;

                // cast from byte[] to string
                var smi = Ascii.ToString(infoItem.Data);

                // how many info items?
                int n = subField.InformationItems.Count;

                // what are valid types?
                var validType = new List<string> { "TATTOO", "CHEMICAL", "BRANDED", "CUT" };

                // determine what SMI value is specified
                eResult smiSpecified = AssertTest.MemberOf(eLevel.L1, "10.042-InfoItemCount", smi,
                    validType.ToArray()).Results;

                // if one of the valid types was specified
                if (smiSpecified == eResult.Ok)
                {
                    // test info item count
                    eResult assert =
                        AssertTest.InclusiveRange(eLevel.L1, "10.042-InfoItemCount", (uint)subField.InformationItems.Count,
                            3, 4).Results;
                    // Example: SMI "TATTOO" with 4 items passes, and with 1 item it fails.
                    string observation =
                        string.Format("{0} Specified, So 3 Or 4 Information Items Allowed. {1} Is In Inclusive Range 3 to 4."
                            , smi
                            , n);

                    // The result goes on the subfield, not on the SMI item, at Fatal level in both
                    // branches.
                    subField.Results.Add(new Result(eLevel.L1, "10.042-InfoItemCount", assert, observation));
                }
                else // none of the valid types was specified
                {
                    // test info item count
                    eResult assert =
                        AssertTest.Equal(eLevel.L1, "10.042-InfoItemCount", (uint)subField.InformationItems.Count, 1)
                            .Results;
                    // SCAR, MARK, PIERCING and any unknown or differently cased code land here.
                    // They pass only with exactly 1 item.
                    string observation = string.Format("TATTOO Types Not Specified, So 1 Information Item Allowed. {0} Equals 1.",
                        n);

                    // add result
                    subField.Results.Add(new Result(eLevel.L1, "10.042-InfoItemCount", assert, observation));
                }
            }
        }

        // 10.042:8 and 10.042:9 and 10.042:10
        // TAC and TSC must be present if and only if SMI is not member of {SCAR, MARK}
        // if TDS is present, SMI must not be member of {SCAR, MARK}
        private void ConditionalTacTscTds()
        {
            // preconditions
            if (SubFields == null || SubFields.Count == 0) return;

            // for each subField
            foreach (var subField in SubFields)
            {
                // access SMI
                var infoItem = subField.GetInformationItemAt(0);

                // if NULL or empty, inapplicable
                bool infoItemNullOrEmpty = infoItem.InformationItemIsNullOrEmpty();

                // if NULL or empty, inapplicable
                if (infoItemNullOrEmpty) continue;

                // cast from byte[] to string
                var smi = Ascii.ToString(infoItem.Data);

                var tac = subField.GetInformationItemAt(1);
                var tsc = subField.GetInformationItemAt(2);
                var tds = subField.GetInformationItemAt(3);

                // the smt types that disqualify a subField from testing
                string[] excludeTypes = new[] {"SCAR", "MARK"};
                // determine if tattoo type is among the excluded
                bool isExcludedType = excludeTypes.Contains(smi);

                // determine if the subfield has information for this info item
                bool tacPresent = !tac.InformationItemIsNullOrEmpty();
                // Contains compares strings exactly, so "scar" is not excluded. PIERCING and
                // unknown codes are treated like TATTOO and need both TAC and TSC.
                bool tscPresent = !tsc.InformationItemIsNullOrEmpty();
                bool tdsPresent = !tds.InformationItemIsNullOrEmpty();

                // if not an excluded type or tac is present
                if (!isExcludedType || tacPresent)
                {
                    // pass only if tac is present for a type that is not excluded
                    eResult assert = !isExcludedType && tacPresent ? eResult.Ok : eResult.Error;
                    // Outcomes are: required and present passes; required and absent fails;
                    // excluded and present fails; excluded and absent adds no result. All of these
                    // are Warning level.
                    subField.Results.Add(new Result(eLevel.L1,
                        "10.042-TAC-Conditional: TAC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", assert, ""));
                }

                // if not an excluded type or tsc is present
                if (!isExcludedType || tscPresent)
                {
                    // pass only if tsc is present for a type that is not excluded
                    eResult assert = !isExcludedType && tscPresent ? eResult.Ok : eResult.Error;
                    // Same outcomes as for TAC, with its own result text.
                    subField.Results.Add(new Result(eLevel.L1,
                        "10.042-TSC-Conditional: TSC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", assert, ""));
                }

                // if TDS present
                if (tdsPresent)
                {
                    // fail if excluded type, pass otherwise
                    eResult assert = isExcludedType ? eResult.Error : eResult.Ok;
                    // An absent TDS adds no result for any SMI. Only a TDS present under SCAR or
                    // MARK fails.
                    subField.Results.Add(new Result(eLevel.L1,
                        "10.042-TSD-Conditional: If TSD Is Present, SMI Not Member Of 'SCAR', 'MARK'.", assert, ""));
                }
            }
        }

        // 10.042:10
        //
        // For each section 10.4.2.x instance, if TATTOO.TAC is HUMAN, ANIMAL, PLANT, FLAG, OBJECT,
        // ABSTRACT, SYMBOL, or OTHER, the Tattoo Subclass (TSC), tag 2, shall be a member of the list for that TAC.
        private void ValueConditionalTsc()
        {
            // preconditions
            if (SubFields == null || SubFields.Count == 0) return;

            // for each subField
            foreach (var subField in SubFields)
            {
                // SMI is not consulted here, so any subfield whose TAC and TSC both hold data is
                // checked, including SCAR or MARK ones. The result is added to the TSC item, not
                // to the subfield.
                var tac = subField.GetInformationItemAt(1);
                var tsc = subField.GetInformationItemAt(2);

                // preconditions
                if (tac.InformationItemIsNullOrEmpty() || tsc.InformationItemIsNullOrEmpty()) continue;

                // cast from byte[] to string
                var tacString = Ascii.ToString(tac.Data);
                var tscString = Ascii.ToString(tsc.Data);

                // test condition for each value-specified TAC
                string conditionString = string.Format("10.042-TSC-Value: TAC Equals {0}, So TSC Must Be Member Of", tacString);

                // specify allowed values per TAC
                List<string> allowedValues;
                // Matching is exact and case-sensitive. Each TAC has its own list, so the same TSC
                // can be valid under several TACs, as SPORT is under HUMAN and OBJECT.
                switch (tacString)
                {
                    case "HUMAN":
                        allowedValues = new List<string>
                        {
                            "MFACE", "FFACE", "ABFACE", "MBODY", "FBODY", "ABBODY", "ROLES", "SPORT", "MBPART", "FBPART", "ABBPART", "MHUMAN", "SKULL"
                        };
                        break;
                    case "ANIMAL":
                        allowedValues = new List<string>
                        {
                            "CAT", "DOG", "DOMESTIC", "VICIOUS", "HORSE", "WILD", "SNAKE", "DRAGON", "BIRD", "INSECT", "ABSTRACT", "PARTS", "MANIMAL"
                        };
                        break;
                    case "PLANT":
                        allowedValues = new List<string>
                        {
                            "NARCOTICS", "REDFL", "BLUEFL", "YELFL", "DRAW", "ROSE", "TULIP", "LILY", "MPLANT"
                        };

                        break;
                    case "FLAG":
                        allowedValues = new List<string>
                        {
                            "USA", "STATE", "NAZI", "CONFED", "BRIT", "MFLAG"
                        };

                        break;
                    case "OBJECT":
                        allowedValues = new List<string>
                        {
                            "FIRE", "WEAP", "PLANE", "VESSEL", "TRAIN", "VEHICLE", "MYTH", "SPORT", "NATURE", "MOBJECTS"
                        };
                        break;
                    case "ABSTRACT":
                        allowedValues = new List<string>
                        {
                            "FIGURE", "SLEEVE", "BRACE", "ANKLET", "NECKLC", "SHIRT", "BODBND", "HEDBND", "MABSTRACT"
                        };
                        break;
                    case "SYMBOL":
                        allowedValues = new List<string>
                        {
                            "NATION", "POLITIC", "MILITARY", "FRATERNAL", "PROFESS", "GANG", "MSYMBOLS"
                        };
                        break;
                    case "OTHER":
                        allowedValues = new List<string>
                        {
                            "WORDING", "FREEFRM", "MISC"
                        };
                        break;
                    default:
                        allowedValues = null;
                        break;
                }

                // build allowed values string for observation output
                var avStringBuilder = new StringBuilder();
                // An unknown TAC gets no TSC value result here, and TAC's own member check reports
                // it. This skip must stay before the comma trim, which would throw on an empty
                // builder.
                if (allowedValues == null) continue;
                // Example: OTHER builds "WORDING,FREEFRM,MISC,", and the trim leaves
                // "WORDING,FREEFRM,MISC" as the observation.
                foreach (var tscVal in allowedValues) avStringBuilder.Append(string.Format("{0},", tscVal));

                // remove trailing comma
                avStringBuilder.Remove(avStringBuilder.Length - 1, 1);

                // build string, output ready
                string observationString = string.Format("{0}", avStringBuilder);

                // check to see if TSC is a member of allowed values
                var eTestResults = allowedValues.Contains(tscString) ? eResult.Ok : eResult.Error;

                // test tsc, add results
                tsc.Results.Add(new Result(eLevel.L1, conditionString, eTestResults,
                    observationString));
            }
        }

        // class definition for smi info item
        public class SMI: InformationItem 
        {
            /// <summary>
            /// Parameterless constructor for XmlSerializer. It leaves mnemonic, description and
            /// condition unset.
            /// </summary>
            public SMI() : base() { }

            /// <summary>
            /// Takes the data, results and parent identifiers from the generic item it replaces.
            /// Mandatory, because RefineInfoItems wraps SMI even when it is empty.
            /// </summary>
            public SMI(IInformationItem item)
            {
                Mnemonic = "SMI";
                Description = "smt code indicator";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            /// <summary>
            /// The length range 3 to 8 matches CUT and CHEMICAL, the shortest and longest allowed
            /// values.
            /// </summary>
            public override void Test()
            {
                base.Test(); // test condition codes

                // 10.042:20  type(SMI) is A
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                // 10.042:20  num(SMI) is [3,8] (char)
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 8));

                // 10.042:24  val(SMI) is member of {SCAR, PIERCING, TATTOO, CHEMICAL, BRANDED, CUT, MARK}
                string[] smiMemberOf = new[] { "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" };
                // PIERCING is accepted here, but the item count check does not count it as a
                // tattoo type and the TAC/TSC check does not exclude it.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, smiMemberOf));
            }
        }

        // class definition for TAC info item
        public class TAC : InformationItem
        {
            public TAC() : base() { }

            public TAC(IInformationItem item)
            {
                Mnemonic = "TAC";
                Description = "tattoo class";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                // Dependent applies only to items that had tag and data, since absent ones are
                // never wrapped.
                Condition = eCondition.Dependent;
            }

            public override void Test()
            {
                base.Test(); // test condition codes

                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha)); // 10.042:22
                // The length range 4 to 8 spans FLAG to ABSTRACT, the shortest and longest allowed
                // classes.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 4, 8)); // 10.042:22

                // 10.042:25 val(TAC~SCH1to10) is member of {HUMAN, ANIMAL, PLANT, FLAG, OBJECT, ABSTRACT, SYMBOL, OTHER}
                string[] tacMemberOf = new[] { "HUMAN", "ANIMAL", "PLANT", "FLAG", "OBJECT", "ABSTRACT", "SYMBOL", "OTHER" };
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, tacMemberOf));
            }
        }
        
        // class definition for TDS info item
        public class TDS : InformationItem
        {
            public TDS() : base() { }

            public TDS(IInformationItem item)
            {
                Mnemonic = "TDS";
                Description = "tattoo description";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }

            /// <summary>
            /// No value list is checked for TDS. Its content is treated as opaque Unicode text of 1
            /// to 256 characters.
            /// </summary>
            public override void Test()
            {
                base.Test(); // test condition codes

                // 10.042:23 type(TDS) is U
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
                // 10.042:23 num(TDS) is [1,256]
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 256));
                // 10.042:26 value(TDS) is opaque
                Results.Add(InformationItemLevelTests.ValueOpaque(this));
            }
        }

        // class definition for TSC info item
        public class TSC : InformationItem
        {
            public TSC() : base() { }

            public TSC(IInformationItem item)
            {
                Mnemonic = "TSC";
                Description = "tattoo subclass";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Dependent;
            }

            /// <summary>
            /// Only type and a length of 3 to 9 are checked here, spanning CAT or USA up to
            /// NARCOTICS or MABSTRACT. Whether the value fits its TAC is checked in
            /// ValueConditionalTsc.
            /// </summary>
            public override void Test()
            {
                base.Test(); // test condition codes

                // 10.042:21 type(TSC~SCH1to10) is A
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                // 10.042:21 num(TSC~SCH1to10) is [3,9] (char)
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 9));
            }
        }
    }
}
