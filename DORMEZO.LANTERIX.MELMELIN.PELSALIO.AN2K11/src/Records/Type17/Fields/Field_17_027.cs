/*
 * Validates a two-item field named Specified Spectrum Values, made of a lower and an upper bound.
 * When ProperShape sees two items, it swaps the first subfield's generic items for typed LOW and
 * HIG items. The copy constructor and Test both do this swap. Test then runs the base checks,
 * always adds a count check for two mandatory items, and tests the items only when the shape
 * holds. Each typed item requires three or four digits and a value that is a multiple of 10 and at
 * least its own minimum: 500 for LOW and 510 for HIG.
 */
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Lets the XML serializer handle the LOW and HIG items stored where the base item type is
    /// declared.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Field_17_027.HIG)), 
        System.Xml.Serialization.XmlInclude(typeof(Field_17_027.LOW))]
    public class Field_17_027 : Field
    {
        public Field_17_027() : base() {}

        public Field_17_027(Field baseField) : base(baseField)
        {
            Name = "Specified Spectrum Values";
            Abbreviation = "SSV";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 2); }
        }

        private void RefineInfoItems()
        {
            if (ProperShape)
            {
                SubField s = SubFields[0];

                // Item 0 is read as the lower bound and item 1 as the upper. This order decides
                // which minimum, 500 or 510, each value must meet.
                s.InformationItems[0] = new Field_17_027.LOW(s.InformationItems[0]);
                s.InformationItems[1] = new Field_17_027.HIG(s.InformationItems[1]);
            }
        }

        public override void Test()
        {
            // Swapping in the typed items first means a field built with the parameterless
            // constructor still gets LOW and HIG before testing.
            RefineInfoItems();

            base.Test();

            // This count result is added on every run; only the per-item tests below depend on the
            // shape.
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 2));

            if (ProperShape) TestInfoItems();
        }

        public class HIG : InformationItem
        {
            public HIG() : base() { }
            public HIG(IInformationItem item)
            {
                Mnemonic = "HIG";
                Description = "spectrum upper bound";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 4));
                // Adds one combined result covering both the minimum and the multiple-of-10 rule.
                Results.Add(Value());
            }

            /// <summary>
            /// Combines two rules into one result: the value must be at least 510 and end in zero.
            /// For example, 700 gives Ok. 515 meets the minimum, but 515 % 10 = 5, so it gives
            /// Error. 500 ends in zero but is below 510, so it also gives Error.
            /// </summary>
            private Result Value()
            {
                uint value = Library.Ascii.ToNumber(Data);
                // Only the status of the standard greater-than-or-equal check is used here; that
                // check's own result object is never added to Results.
                eResult valueGreaterThanEqual = InformationItemLevelTests.ValueGreaterThanEqual(this, 510).Results;
                bool congruent = (value % 10) == 0;
                // The notes repeat the parsed number, for example "700 Greater Than Equal To 510
                // And 700 Congruent 0 (Mod 10)", and read the same whether the check passes or
                // fails.
                string notes = string.Format("{0} Greater Than Equal To 510 And {0} Congruent 0 (Mod 10)", value);

                eResult tmpResult = ((valueGreaterThanEqual == eResult.Ok) && (congruent)) ? eResult.Ok : eResult.Error;
                // Reported at level L1 under the fixed name 17.027-HIG-Value, with Error whenever
                // either rule fails.
                return new Result(eLevel.L1, "17.027-HIG-Value", tmpResult, notes);
            }
        }

        public class LOW : InformationItem
        {
            public LOW() : base() { }
            public LOW(IInformationItem item)
            {
                Mnemonic = "LOW";
                Description = "spectrum lower bound";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 4));
                Results.Add(Value());
            }

            /// <summary>
            /// Same rule as HIG.Value but with a minimum of 500. For example, 500 and 650 give Ok,
            /// 490 fails the minimum, and 505 fails the multiple-of-10 test.
            /// </summary>
            private Result Value()
            {
                uint value = Library.Ascii.ToNumber(Data);
                eResult valueGreaterThanEqual = InformationItemLevelTests.ValueGreaterThanEqual(this, 500).Results;
                bool congruent = (value % 10) == 0;
                string notes = string.Format("{0} Greater Than Equal To 500 And {0} Congruent 0 (Mod 10)", value);

                eResult tmpResult = ((valueGreaterThanEqual == eResult.Ok) && (congruent)) ? eResult.Ok : eResult.Error;
                // Reported at level L1 under the fixed name 17.027-LOW-Value, so the two bounds
                // produce separately named results.
                return new Result(eLevel.L1, "17.027-LOW-Value", tmpResult, notes);
            }
        }
    }
}
