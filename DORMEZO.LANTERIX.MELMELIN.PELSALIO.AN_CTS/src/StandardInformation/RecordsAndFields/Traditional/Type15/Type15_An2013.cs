/*
 * Turns the raw fields of a Type 15 record into typed field objects for the 2013 edition and
 * registers that edition's record-level tests. Refine looks only at each field's number and wraps
 * the field in one of several kinds: a value-described tagged field, a dedicated field class, a
 * Reserved placeholder, a user-defined field, or an undefined field. Test runs the inherited tests
 * and then adds two checks on field 21 through the shared TraditionalCts.RecordLevelTester.
 * FieldOccurrences builds lists of field numbers and hands them to that same tester, which it
 * casts to RecordLevelTests_An2013. TestConditionalAbc passes the descriptors for fields 999 and
 * 18 to the tester.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

    // These attributes register each concrete field and info type with XmlSerializer, so that
    // instances held through base-typed members can be written and read back. When Refine or the
    // tests start producing a new concrete type, add it to this list as well.
    [XmlInclude(typeof(Info_15_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Field_15_024_An2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_15_013_FGP_2013))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_15_018_An2013))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_15_021_An2013))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Field_XX_046_An2013))]
    [XmlInclude(typeof(Info_XX_047_CON_2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    public class Type15_An2013 : Type15
    {
        // XmlSerializer needs a public parameterless constructor to create the object while
        // deserializing.
        public Type15_An2013() { }
        // Passes the raw record bytes to Type15 unchanged; this class does no parsing of its own.
        public Type15_An2013(byte[] input) : base(input) { }

        // Registers a conditional test that ties field 21 to the field 13 descriptor, using the
        // three ValueRange pairs (20, 23), (37, 38) and (83, 84) exactly as written. The tester
        // decides what the bounds mean and whether they are inclusive. The method is virtual, so a
        // later edition can replace these ranges by overriding it.
        public virtual void AddTest_Conditional_15_021()
        {
            TraditionalCts.RecordLevelTester.AddTest_Conditional_XX_021_013(this, new Info_15_013_FGP_2013(),
                new List<ValueRange>
                    {
                        new ValueRange(20, 23),
                        new ValueRange(37, 38),
                        new ValueRange(83, 84)
                    }
                );
        }

        // Maps one raw field to its typed form by testing its FieldNumber against each case in
        // turn; the first match wins. A null argument gives an UndefinedTaggedField that wraps
        // nothing. A non-null field that is not a TraditionalField throws InvalidCastException at
        // the first cast. For example, field 27 fails every earlier test and lands in the 25 to 29
        // Reserved branch, while field 250 becomes a UserDefinedTaggedField.
        public override TaggedField Refine(TaggedField field)
        {
            if (field == null)
            {
                return new UndefinedTaggedField();
            }
            else
            {
                // Every branch assigns result, so the compiler accepts the single return at the
                // end.
                TaggedField result;

                if (((TraditionalField)field).FieldNumber == 1)
                {
                    // Most value fields pair the raw field with an info descriptor built from
                    // RecordType, so that descriptor knows which record type it belongs to.
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 2)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 3)
                {
                    // The Type 15 specific descriptors for fields 3 and 13 are built without
                    // RecordType, unlike the shared XX descriptors.
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_15_003_IMP_2011());
                }
                else if (((TraditionalField)field).FieldNumber == 4)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 5)
                {
                    // Field 5 uses a generic field class, so the short tag and the long name are
                    // passed in here rather than taken from a descriptor.
                    result = new Field_XX_005_An2011(field, "PCD", "Palmprint Capture Date");
                }
                else if (((TraditionalField)field).FieldNumber == 6)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 7)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 8)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 9)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 10)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 11)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 12)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 13)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_15_013_FGP_2013());
                }
                else if (((TraditionalField)field).FieldNumber >= 14 && // Reserved per Type15_An2011P
                                     ((TraditionalField)field).FieldNumber <= 15)
                {
                    // Both bounds of the range check are inclusive, so fields 14 and 15 each keep
                    // their data but are typed as Reserved.
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber == 16)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 17)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 18)
                {
                    // Fields 18 and 21 use dedicated 2013 classes rather than a ValueTaggedField
                    // with a descriptor.
                    result = new Field_15_018_An2013(field);
                }
                else if (((TraditionalField)field).FieldNumber == 19)
                {
                    // Field 19 sits alone between two defined fields, so it gets its own branch
                    // rather than a range.
                    result = new Reserved(field); // Deprecated per Type15_An2011P
                }
                else if (((TraditionalField)field).FieldNumber == 20)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 21)
                {
                    result = new Field_15_021_An2013(field);
                }
                else if (((TraditionalField)field).FieldNumber >= 22 && // Reserved per Type15_An2011P
                         ((TraditionalField)field).FieldNumber <= 23)
                {
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber == 24)
                {
                    result = new Field_15_024_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber >= 25 && // Reserved per Type15_An2011P
                         ((TraditionalField)field).FieldNumber <= 29)
                {
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber == 30)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber >= 31 && // Reserved per Type15_An2011P
                         ((TraditionalField)field).FieldNumber <= 45)
                {
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber == 46)
                {
                    result = new Field_XX_046_An2013(field);
                }
                else if (((TraditionalField)field).FieldNumber == 47)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_047_CON_2013(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber >= 48 && // Reserved per Type15_An2011P
                         ((TraditionalField)field).FieldNumber <= 199)
                {
                    // This range runs up to 199, so the user-defined range starts at exactly 200.
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber >= 200 &&
                         ((TraditionalField)field).FieldNumber <= 900)
                {
                    // Every number from 200 to 900 inclusive is kept as a user-defined field,
                    // which this class does not check any further.
                    result = new UserDefinedTaggedField(field);
                }
                else if (((TraditionalField)field).FieldNumber == 901)
                {
                    // Field 901 is handled on its own because it falls between the user-defined
                    // range and the defined fields 902 to 904.
                    result = new Reserved(field); // Deprecated per Type15_An2011P
                }
                else if (((TraditionalField)field).FieldNumber == 902)
                {
                    result = new Field_XX_902_ANN_An2013(field);
                }
                else if (((TraditionalField)field).FieldNumber == 903)
                {
                    result = new Field_XX_903_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber == 904)
                {
                    result = new Field_XX_904_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber >= 905 && // Reserved per Type15_An2011P
                         ((TraditionalField)field).FieldNumber <= 992)
                {
                    // Fields 905 to 992 inclusive are Reserved; the defined fields then pick up
                    // again at 993.
                    result = new Reserved(field);
                }
                else if (((TraditionalField)field).FieldNumber == 993)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 994)
                {
                    // Field 994 is typed as Reserved even though it sits between the defined
                    // fields 993 and 995.
                    result = new Reserved(field); // Undefined per Type15_An2011P
                }
                else if (((TraditionalField)field).FieldNumber == 995)
                {
                    result = new Field_XX_995_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber == 996)
                {
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
                }
                else if (((TraditionalField)field).FieldNumber == 997)
                {
                    result = new Field_XX_997_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber == 998)
                {
                    result = new Field_XX_998_An2011(field);
                }
                else if (((TraditionalField)field).FieldNumber == 999)
                {
                    // The field 999 descriptor is the only one here that also receives ShortDesc,
                    // along with RecordType.
                    result = new Classes.Traditional.Tagged.ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
                }
                else
                {
                    // Reached for field 0 and for any number above 999. Unlike the null case, the
                    // result here wraps the original field.
                    result = new UndefinedTaggedField(field);
                }
                // The caller gets a new wrapper object; the field passed in is not replaced in
                // place.
                return result;
            }
        }

        // Order matters: the inherited tests are registered first, then the value test for field
        // 21, then the conditional test that links field 21 to field 13.
        public override void Test()
        {
            base.Test();
            TraditionalCts.RecordLevelTester.AddTest_Values_XX_021(this);
            AddTest_Conditional_15_021();
        }

        // Builds three lists of field numbers and passes them to FieldOccurrencesDetailed,
        // followed by three nulls and an empty string. The tester is cast through object to
        // RecordLevelTests_An2013, so it throws InvalidCastException if
        // TraditionalCts.RecordLevelTester holds any other tester type.
        protected override void FieldOccurrences()
        {
            // Field 13 is appended on its own because it falls between 6–12 and 14–18, which both
            // go to the zeroOrMore list instead.
            List<uint> sequencesOfOne = ListUtilities.GetListFromRange(1, 5);
            sequencesOfOne.Add(13);

            // The zeroOrMore list is built up from ranges and single numbers. Numbers 19, 28 and
            // 29 are left out here and appear in the exceptions list below.
            List<uint> zeroOrMore = ListUtilities.GetListFromRange(6, 12);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(14, 18));
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(20, 27));
            zeroOrMore.Add(30);
            zeroOrMore.Add(31);
            zeroOrMore.Add(46);
            zeroOrMore.Add(47);
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(902, 904));
            zeroOrMore.Add(993);
            // The last range covers fields 995 to 999; field 994 is kept out of it and listed as
            // an exception.
            zeroOrMore.AddRange(ListUtilities.GetListFromRange(995, 999));

            // The trailing comma inside the collection initializer is valid C# and adds no
            // element.
            List<uint> zeroOrMoreExceptions = new List<uint> { 19, 28, 29, }; // Deprecated or undefined per Type15_An2011P
            zeroOrMoreExceptions.AddRange(ListUtilities.GetListFromRange(32, 45)); // Reserved per Type15_An2011P
            zeroOrMoreExceptions.AddRange(ListUtilities.GetListFromRange(48, 199)); // Reserved per Type15_An2011P
            zeroOrMoreExceptions.Add(901); // Deprecated per Type15_An2011P
            zeroOrMoreExceptions.AddRange(ListUtilities.GetListFromRange(905, 992)); // Reserved per Type15_An2011P
            // The exceptions list takes ranges and single numbers from the same helper as the
            // zeroOrMore list, so both are built the same way.
            zeroOrMoreExceptions.Add(994); // Undefined per Type15_An2011P

            ((RecordLevelTests_An2013)(object)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, sequencesOfOne, zeroOrMore, zeroOrMoreExceptions, null, null, null, "");
        }

        // This override is empty and does not call the base version, so Type15_An2013 adds no
        // mandatory-field tests of its own.
        protected override void MandatoryFields()
        {
        }

        // Gives the tester the descriptor for field 999, built with RecordType and ShortDesc, and
        // the descriptor for field 18, built with RecordType. Which checks result from these is
        // decided by AddTestsImageCondCodeDependent.
        protected override void TestConditionalAbc()
        {
            TraditionalCts.RecordLevelTester.AddTestsImageCondCodeDependent(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc), new Info_XX_018_ABC_2013(RecordType));
        }
    }
}
