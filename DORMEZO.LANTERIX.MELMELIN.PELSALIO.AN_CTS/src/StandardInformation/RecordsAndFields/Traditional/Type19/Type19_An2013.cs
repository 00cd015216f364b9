/*
 * Turns the raw tagged fields of a Type19 record in its 2013 form into typed field objects and
 * sets which conformance tests the record gets. Refine picks one field class per field number: a
 * dedicated class, a ValueTaggedField wrapping a value description, Reserved,
 * UserDefinedTaggedField or UndefinedTaggedField. Test runs the base tests, then adds the value
 * and conditional checks for field 21. FieldOccurrences sorts every defined field number into one
 * of three lists for the shared record-level tester. The number ranges in Refine and in
 * FieldOccurrences must be kept in step.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19
{
    // XmlSerializer must know every concrete type it may meet where a base type is declared, so
    // each field class that Refine can produce is listed here; a new field class added to Refine
    // needs its own XmlInclude as well.
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_19_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Field_XX_995_An2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_19_013_FGP_2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_19_018_An2013))]
    [XmlInclude(typeof(Field_19_019_An2013))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_19_021_An2013))]
    [XmlInclude(typeof(Field_19_024_An2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Field_XX_046_An2013))]
    [XmlInclude(typeof(Info_XX_047_CON_2013))]
    [XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Field_XX_903_An2011))]
    [XmlInclude(typeof(Field_XX_904_An2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Field_XX_997_An2011))]
    [XmlInclude(typeof(Field_XX_998_An2011))]
    [XmlInclude(typeof(Info_XX_999_DATA_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type19_An2013 : Type19
    {
        #region Constructors

        // XmlSerializer needs a public parameterless constructor to create the record when it
        // deserializes it.
        public Type19_An2013()
        {
        }

        // Builds the record from the raw bytes by handing them straight to the Type19 base
        // constructor; nothing is added here.
        public Type19_An2013(byte[] input)
            : base(input)
        {
        }

        #endregion

        // Adds a conditional test that links field 21 to field 13, using a new field-13 descriptor
        // and one value range built from 60 and 62. It is virtual, so a later edition can pass
        // other ranges.
        public virtual void AddTest_Conditional_19_021()
        {
            TraditionalCts.RecordLevelTester.AddTest_Conditional_XX_021_013(this, new Info_19_013_FGP_2011(),
                                                                            new List<ValueRange> { new ValueRange(60, 62) });
        }

        #region Overrides of TraditionalRecord

        /// <summary>
        /// This refines the untagged field to a tagged field. Relies on the form to know tags and name
        /// For this specific Record.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input does not throw; it returns an UndefinedTaggedField with no source
            // field, unlike the final else, which keeps the field it was given.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }
            TaggedField taggedField;
            // The branches test numbers in ascending order and never overlap, so each number
            // reaches exactly one branch. Fields with a plain value description are wrapped in
            // ValueTaggedField with an Info descriptor, and most of these descriptors take
            // RecordType. Fields 3 and 13 get descriptors built without it.
            if (field.FieldNumber == 1)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            }
            else if (field.FieldNumber == 3)
            {
                taggedField = new ValueTaggedField(field, new Info_19_003_IMP_2011());
            }
            else if (field.FieldNumber == 4)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 uses the shared field-5 class directly, with its mnemonic and
                // description given as strings rather than through a record-specific subclass.
                taggedField = new Field_XX_005_An2011(field, "PCD", "Plantar Capture Date");
            }
            else if (field.FieldNumber == 6)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            }
            else if (field.FieldNumber == 7)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            }
            else if (field.FieldNumber == 8)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            }
            else if (field.FieldNumber == 9)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            }
            else if (field.FieldNumber == 10)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            }
            else if (field.FieldNumber == 11)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            }
            else if (field.FieldNumber == 12)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            }
            else if (field.FieldNumber == 13)
            {
                taggedField = new ValueTaggedField(field, new Info_19_013_FGP_2011());
            }
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
            {
                // The numbers that become Reserved here and below (14–15, 22–23, 25–29, 31–45,
                // 48–199, 901, 905–992, 994) are the same as the noneFields list in
                // FieldOccurrences. Changing a range in one place means changing it in the other.
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 16)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            }
            else if (field.FieldNumber == 17)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            }
            else if (field.FieldNumber == 18)
            {
                taggedField = new Field_19_018_An2013(field);
            }
            else if (field.FieldNumber == 19)
            {
                taggedField = new Field_19_019_An2013(field);
            }
            else if (field.FieldNumber == 20)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            }
            else if (field.FieldNumber == 21)
            {
                taggedField = new Field_19_021_An2013(field);
            }
            else if (field.FieldNumber >= 22 && field.FieldNumber <= 23)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 24)
            {
                taggedField = new Field_19_024_An2011(field);
            }
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            }
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 45)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 46)
            {
                taggedField = new Field_XX_046_An2013(field);
            }
            else if (field.FieldNumber == 47)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_047_CON_2013(RecordType));
            }
            else if (field.FieldNumber >= 48 && field.FieldNumber <= 199)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // Numbers 200 to 900 are user-defined. They appear in none of the occurrence
                // lists, so FieldOccurrences sets no count rule for them.
                taggedField = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 902)
            {
                taggedField = new Field_XX_902_ANN_An2013(field);
            }
            else if (field.FieldNumber == 903)
            {
                taggedField = new Field_XX_903_An2011(field);
            }
            else if (field.FieldNumber == 904)
            {
                taggedField = new Field_XX_904_An2011(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            }
            else if (field.FieldNumber == 994)
            {
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 995)
            {
                taggedField = new Field_XX_995_An2011(field);
            }
            else if (field.FieldNumber == 996)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            }
            else if (field.FieldNumber == 997)
            {
                taggedField = new Field_XX_997_An2011(field);
            }
            else if (field.FieldNumber == 998)
            {
                taggedField = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999)
            {
                // The field-999 descriptor gets the content description text directly, while
                // TestConditionalAbc builds the same descriptor type with ShortDesc.
                taggedField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, "Plantar Image Data"));
            }
            else
            {
                // Any number outside every branch, for example 0 or 1000, lands here and keeps its
                // original data as an UndefinedTaggedField.
                taggedField = new UndefinedTaggedField(field);
            }

            return taggedField;
        }

        /// <summary>
        /// Runs all tests.
        /// </summary>
        public override void Test()
        {
            // The base tests are added first and the record-specific field-21 tests after them, so
            // the base set is always included before these checks.
            base.Test();
            TraditionalCts.RecordLevelTester.AddTest_Values_XX_021(this);
            AddTest_Conditional_19_021();
        }

        #endregion

        #region Overrides of Type19

        protected override void FieldOccurrences()
        {
            // The three lists cover every field number that Refine maps to a defined or reserved
            // class exactly once: 1–5 and 13 in the first, the reserved numbers in noneFields, and
            // the rest in onceOrNoneFields. The lists are then passed to FieldOccurrencesDetailed
            // on the shared tester cast to RecordLevelTests_An2013. That cast throws
            // InvalidCastException unless the tester is of that type.
            List<uint> onlyOnceFields = ListUtilities.GetListFromRange(1, 5);
            onlyOnceFields.Add(13);
            List<uint> noneFields = new List<uint> { 14, 15, 22, 23 };
            noneFields.AddRange(ListUtilities.GetListFromRange(25, 29));
            noneFields.AddRange(ListUtilities.GetListFromRange(31, 45));
            noneFields.AddRange(ListUtilities.GetListFromRange(48, 199));
            noneFields.Add(901);
            noneFields.AddRange(ListUtilities.GetListFromRange(905, 992));
            noneFields.Add(994);
            // This list holds 6–12, 16–21, 24, 30, 46, 47, 902–904, 993 and 995–999, which are
            // exactly the remaining non-reserved numbers that Refine gives a field class.
            List<uint> onceOrNoneFields = ListUtilities.GetListFromRange(6, 12);
            onceOrNoneFields.AddRange(ListUtilities.GetListFromRange(16, 21));
            onceOrNoneFields.Add(24);
            onceOrNoneFields.Add(30);
            onceOrNoneFields.Add(46);
            onceOrNoneFields.Add(47);
            onceOrNoneFields.AddRange(ListUtilities.GetListFromRange(902, 904));
            onceOrNoneFields.Add(993);
            onceOrNoneFields.AddRange(ListUtilities.GetListFromRange(995, 999));
            ((RecordLevelTests_An2013)(object)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, onlyOnceFields, onceOrNoneFields, noneFields, null, null, null, "");
        }

        // Overrides the base check with an empty body, so this record adds no mandatory-field test
        // from here.
        protected override void MandatoryFields()
        {
            return;
        }

        protected override void TestConditionalAbc()
        {
            // Adds the image tests that depend on a condition code, passing a field-999 descriptor
            // built with ShortDesc and a field-18 descriptor for RecordType.
            TraditionalCts.RecordLevelTester.AddTestsImageCondCodeDependent(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc), new Info_XX_018_ABC_2013(RecordType));
        }

        #endregion
    }
}
