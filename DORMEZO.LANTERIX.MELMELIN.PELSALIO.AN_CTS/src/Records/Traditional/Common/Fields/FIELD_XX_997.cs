/*
 * Validates an optional field of 1 to 255 subfields, each a pair of information items. In every
 * subfield, item 0 is wrapped as SRN, and item 1 is wrapped as RSP when it carries a tag and data.
 * Items are refined both in the constructor and at the start of Test. Test records a
 * subfield-count check and per-subfield item counts, then runs item-level checks only if
 * ProperShape holds. SRN is mandatory, numeric, 1 to 3 characters and 1 to 255; RSP is optional,
 * numeric, 1 to 2 characters and 1 to 99.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    [XmlInclude(typeof (SRN))]
    [XmlInclude(typeof (RSP))]
    public class Field_XX_997 : TaggedField
    {
        public Field_XX_997()
        {
        }

        public Field_XX_997(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Source Representation";
            Mnemonic = "SOR";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // True only for 1 to 255 subfields that each hold exactly two items. For example,
            // three subfields of two items pass, while zero subfields, 256 subfields, or any
            // subfield with one item fail, and then nothing is wrapped or item-tested.
            get { return SubFields.Count >= 1 && SubFields.Count <= 255 &&
                   SubFields.All(sf => sf.InformationItems.Count == 2); }
        }


        private void RefineInfoItems()
        {
            if (!ProperShape) return;

            foreach (SubField subfield in SubFields)
            {
                subfield.InformationItems[0] = new SRN(subfield.InformationItems[0]);

                // Item 1 stays a generic InformationItem when its tag or data is absent, so RSP's
                // checks apply only to a present value.
                if (SubFieldUtilities.InfoItemTagAndDataPresent(subfield, 1))
                {
                    subfield.InformationItems[1] = new RSP(subfield.InformationItems[1]);
                }
            }
        }

        public override void Test()
        {
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 255)); //5.05

            // notMandatory holds 2 and is passed with an expected count of 2; the second item is
            // the one RefineInfoItems treats as possibly absent.
            var notMandatory = new System.Collections.Generic.List<uint> {2};
            SubFieldLevelTests.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, notMandatory);


            if (!ProperShape) return;

            TestInfoItems();
        }

        //---------------------------------------------------

        public class RSP : InformationItem
        {
            public RSP()
            {
            }

            /// <summary>
            /// Both wrappers take over the replaced item's data, results and parent identifiers;
            /// they differ in mnemonic, condition and value limits.
            /// </summary>
            public RSP(InformationItem item)
            {
                Mnemonic = "RSP";
                ContentDescription = string.Empty;

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }


            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 99)); //5.35
            }
        }

        public class SRN : InformationItem
        {
            public SRN()
            {
            }

            public SRN(InformationItem item)
            {
                Mnemonic = "SRN";
                ContentDescription = string.Empty;

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }


            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 255)); //5.34
            }
        }
    }
}
