/*
 * Refines and validates the two-item spectrum values field of a Type 17 record, which holds a
 * lower and an upper bound in its first subfield. The copying constructor and Test both wrap the
 * generic items in the nested LOW and HIG types once the two-item shape is confirmed. Test then
 * records field-level results and goes on to each item's Test only for a proper shape. Each bound
 * is checked on its own for being numeric, three or four characters long, at least its minimum and
 * a multiple of ten.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Lets XmlSerializer round-trip the nested LOW and HIG items where InformationItem is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(LOW))]
    [XmlInclude(typeof(HIG))]
    public class Field_17_027 : TaggedField
    {
        public Field_17_027()
        {
        }
        public Field_17_027(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Specified Spectrum Values";
            Mnemonic = "SSV";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeInfoItems(this, 2);
            }
        }
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            // Position decides the role: item 0 is the lower bound and item 1 the upper bound.
            SubField subField = SubFields[0];
            subField.InformationItems[0] = new LOW(subField.InformationItems[0]);
            subField.InformationItems[1] = new HIG(subField.InformationItems[1]);
        }
        public override void Test()
        {
            // Refines again so that instances built by the parameterless constructor are also
            // wrapped before testing.
            RefineInfoItems();

            base.Test();
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 2));
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        public class HIG : InformationItem
        {
            public HIG()
            {
            }
            public HIG(InformationItem item)
            {
                Mnemonic = "HIG";
                ContentDescription = "spectrum upper bound";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 4));
                Results.Add(Value());
            }
            /// <summary>
            /// Combines two conditions into one result: the value must be at least 510 and
            /// divisible by ten. For example, 520 passes, 515 fails on divisibility and 500 fails
            /// on the minimum.
            /// </summary>
            private Result Value()
            {
                UInt32 tempUInt;
                // A value that cannot be read as an unsigned number ends the check early with
                // BadData, quoting the raw text.
                if (!Ascii.ToNumber(Data, out tempUInt))
                    return new Result(eLevel.ItemNumberOnly, "17.027-HIG-Value", eResult.BadData, String.Format("HIG Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(Data)));

                // Only the status of this helper result is used; the helper result itself is not
                // added to Results.
                var result = InformationItemLevelTests.ValueGreaterThanEqual(this, 510);
                var divsibleByTen = tempUInt % 10 == 0;
                // The message states the rule and the value read, whether or not the check passed.
                var message = String.Format("{0} Greater Than Equal To 510 And {0} Congruent 0 (Mod 10)", tempUInt);
                var status = result.Results == eResult.Success && divsibleByTen ? eResult.Success : eResult.BadData;
                return new Result(eLevel.ItemNumberOnly, "17.027-HIG-Value", status, message);
            }
        }

        public class LOW : InformationItem
        {
            public LOW()
            {
            }
            public LOW(InformationItem item)
            {
                Mnemonic = "LOW";
                ContentDescription = "spectrum lower bound";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 4));
                Results.Add(Value());
            }
            private Result Value()
            {
                UInt32 tempUInt;
                if (!Ascii.ToNumber(Data, out tempUInt))
                    return new Result(eLevel.ItemNumberOnly, "17.027-LOW-Value", eResult.BadData, String.Format("LOW Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(Data)));

                // The lower bound's minimum is 500, so 500 passes while 505 fails divisibility.
                // Together with the three-to-four character limit, valid values run from 500 to
                // 9990.
                var result = InformationItemLevelTests.ValueGreaterThanEqual(this, 500);
                var divsibleByTen = tempUInt % 10 == 0;
                var message = String.Format("{0} Greater Than Equal To 500 And {0} Congruent 0 (Mod 10)", tempUInt);
                var status = result.Results == eResult.Success && divsibleByTen ? eResult.Success : eResult.BadData;
                return new Result(eLevel.ItemNumberOnly, "17.027-LOW-Value", status, message);
            }
        }
    }
}
