/*
 * Validates two Type-10 tagged fields: a single-item reference number and a hair colour field with
 * one or two subfields. Each copy constructor sets the field's description, mnemonic, condition
 * and structure. Test runs the base checks and then consults ProperShape, returning early on a
 * malformed layout so that later character and value checks never run on it. For the hair colour
 * field, Test checks each subfield against Table63. DependentValueSubField2 then adds a warning
 * when the second value is BAL or STR. Finally, each subfield gets alpha and three-character
 * checks.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_039 : TaggedField
    {
        public Field_10_039()
        {
        }

        public Field_10_039(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Type-10 Reference Number";
            Mnemonic = "T10";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            // Test reads this gate after the count checks, so a field that is not one item in one
            // subfield gets no numeric, length or range results.
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Stopping here keeps the value tests off fields whose layout would make the
            // single-item lookup meaningless.
            if (ProperShape == false)
            {
                return;
            }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // Length and value are checked separately: "300" passes the one-to-three character
            // check but fails the 1 to 255 range.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 3));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 255));
        }
    }

    public class Field_10_028 : TaggedField
    {
        public Field_10_028()
        {
        }

        public Field_10_028(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Hair Color";
            Mnemonic = "SHC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        public override bool ProperShape
        {
            // Accepts one or two subfields; a one-subfield value (a single colour) is a valid
            // shape.
            get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 2); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 2));
            if (ProperShape == false)
            {
                return;
            }

            // The subfield at index 0 or 1 may be absent, so both lookups are null-checked before
            // results are attached to them.
            var sf1 = Utilities.TraditionalUtils.SubFieldUtilities.GetSubFieldAt(this, 0);
            var sf2 = Utilities.TraditionalUtils.SubFieldUtilities.GetSubFieldAt(this, 1);

            if (sf1 != null)
            {
                sf1.Results.Add(SubFieldLevelTests.ValueMemberOfTable(sf1, 1,
                                                                      StandardInformation.Tables.AnsiPelsalioTables_2011.Table63));
            }

            // With only one subfield the method returns here, so DependentValueSubField2 and the
            // alpha and length loop run only when a second subfield exists.
            if (sf2 == null)
            {
                return;
            }

            sf2.Results.Add(SubFieldLevelTests.ValueMemberOfTable(sf2, 2,
                                                                  StandardInformation.Tables.AnsiPelsalioTables_2011.Table63));
            DependentValueSubField2();
            // The counter supplies the 1-based subfield position that each subfield-level test
            // puts in its name, so the first subfield is reported as 1.
            uint i = 0;
            foreach (var subField in SubFields)
            {
                subField.Results.Add(SubFieldLevelTests.CharType(subField, i + 1, eCharType.Alpha));
                subField.Results.Add(SubFieldLevelTests.CharCountEquals(subField, i + 1, 3));
                i++;
            }
        }

        /// <summary>
        /// Attaches one result to subfield 2. It is Positive only when the value is in Table63 and
        /// is neither "BAL" nor "STR", and a Warning otherwise. A table value such as "BLK" gives
        /// Positive, while "BAL" gives Warning even though it is in the table.
        /// </summary>
        public void DependentValueSubField2()
        {
            var sf2 = Utilities.TraditionalUtils.SubFieldUtilities.GetSubFieldAt(this, 1);
            if (sf2 == null)
            {
                return;
            }

            var dependentValues = new[] { "BAL", "STR" };
            // Table63 membership is recomputed here only as a boolean; this result object is not
            // added to Results, so the membership result recorded by Test is not duplicated.
            var sfMemberOfTable63 = SubFieldLevelTests.ValueMemberOfTable(sf2, 2,
                                                                          StandardInformation.Tables.AnsiPelsalioTables_2011.Table63).Results ==
                                    eResult.Positive;
            var informationItem = Utilities.TraditionalUtils.SubFieldUtilities.GetSingleInformationItem(sf2);
            // An empty or null item adds no dependent result at all, rather than a warning.
            if (Utilities.TraditionalUtils.SubFieldUtilities.InformationItemIsNullOrEmpty(informationItem))
            {
                return;
            }

            var value = Ascii.ToString(informationItem.Data);
            var memberOfDepenent = dependentValues.Contains(value);
            var result = sfMemberOfTable63 && memberOfDepenent == false;
            
            var desc = $"{value} Member Of Table 63 And Not Member Of 'BAL', 'STR'";

            // The fixed test name "10.028-SHC-ValueDependent" identifies this result separately
            // from the Table63 membership result on the same subfield.
            sf2.Results.Add(new Library.Classes.Result(eLevel.AllStandards, "10.028-SHC-ValueDependent",
                                                       result ? eResult.Positive : eResult.Warning,
                                                       desc));
        }

    }
}
