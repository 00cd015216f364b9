/*
 * Refines the raw tagged fields of a type 19 record into typed field objects and sets the
 * record-level checks for this version of the record. Refine maps each field number to a concrete
 * field class, a reserved marker or a user-defined field, and turns anything else into an
 * InvalidFormat that lists why it was rejected. Test runs the base checks and then adds the checks
 * specific to this record. FieldOccurrences builds three number lists that mirror Refine's
 * mapping, so a field number added or moved in one place must be updated in the other.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19
{
    // XmlSerializer only handles derived types it is told about, so each concrete field class
    // Refine can produce is listed here; a new class returned by Refine needs its own entry or
    // serializing the record will fail.
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Field_19_021_An2013))]
    [XmlInclude(typeof(Field_19_024_An2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_19_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Info_19_013_FGP_2011))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_19_018_An2013))]
    [XmlInclude(typeof(Field_19_019_An2013))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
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
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type19_An2013 : Type19
    {
        #region Constructors
        // Parameterless constructor, which XmlSerializer requires in order to rebuild the record.
        public Type19_An2013() : base() { }
        // Hands the raw record bytes to the base constructor unchanged.
        public Type19_An2013(Byte[] input) : base(input) { }
        #endregion
        #region Method Overides
        // Matches on FieldNumber in ascending order; numbers outside every branch, such as 0 or
        // anything above 999, leave rField null and end up as an InvalidFormat below.
        public override TaggedField Refine(TaggedField field)
        {
            // A field that has already failed parsing is passed back as it is, so it keeps its
            // existing error list and is not wrapped a second time.
            if (field is InvalidFormat)
                return field;

            TaggedField rField = null;
            // Most fields are wrapped in ValueTaggedField with a description object; fields 3, 13
            // and 999 pass different constructor arguments from the rest, and 5, 18, 19, 21, 24,
            // 46 and 902–998 get dedicated field classes.
            if (field.FieldNumber == 1)
                rField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            else if (field.FieldNumber == 2)
                rField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            else if (field.FieldNumber == 3)
                rField = new ValueTaggedField(field, new Info_19_003_IMP_2011());
            else if (field.FieldNumber == 4)
                rField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            else if (field.FieldNumber == 5)
                rField = new Field_XX_005_An2011(field, "PCD", "Plantar Capture Date");
            else if (field.FieldNumber == 6)
                rField = new ValueTaggedField(field, new Info_XX_006_HLL_2011(RecordType));
            else if (field.FieldNumber == 7)
                rField = new ValueTaggedField(field, new Info_XX_007_VLL_2011(RecordType));
            else if (field.FieldNumber == 8)
                rField = new ValueTaggedField(field, new Info_XX_008_SLC_2011(RecordType));
            else if (field.FieldNumber == 9)
                rField = new ValueTaggedField(field, new Info_XX_009_THPS_2011(RecordType));
            else if (field.FieldNumber == 10)
                rField = new ValueTaggedField(field, new Info_XX_010_TVPS_2011(RecordType));
            else if (field.FieldNumber == 11)
                rField = new ValueTaggedField(field, new Info_XX_011_CGA_2011(RecordType));
            else if (field.FieldNumber == 12)
                rField = new ValueTaggedField(field, new Info_XX_012_BPX_2011(RecordType));
            else if (field.FieldNumber == 13)
                rField = new ValueTaggedField(field, new Info_19_013_FGP_2011());
            else if (field.FieldNumber >= 14 && field.FieldNumber <= 15)
                rField = new Reserved(field);
            else if (field.FieldNumber == 16)
                rField = new ValueTaggedField(field, new Info_XX_016_SHPS_2011(RecordType));
            else if (field.FieldNumber == 17)
                rField = new ValueTaggedField(field, new Info_XX_017_SVPS_2011(RecordType));
            else if (field.FieldNumber == 18)
                rField = new Field_19_018_An2013(field);
            else if (field.FieldNumber == 19)
                rField = new Field_19_019_An2013(field);
            else if (field.FieldNumber == 20)
                rField = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            else if (field.FieldNumber == 21)
                rField = new Field_19_021_An2013(field);
            else if (field.FieldNumber >= 22 && field.FieldNumber <= 23)
                rField = new Reserved(field);
            else if (field.FieldNumber == 24)
                rField = new Field_19_024_An2011(field);
            else if (field.FieldNumber >= 25 && field.FieldNumber <= 29)
                rField = new Reserved(field);
            else if (field.FieldNumber == 30)
                rField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            else if (field.FieldNumber >= 31 && field.FieldNumber <= 45)
                rField = new Reserved(field);
            else if (field.FieldNumber == 46)
                rField = new Field_XX_046_An2013(field);
            else if (field.FieldNumber == 47)
                rField = new ValueTaggedField(field, new Info_XX_047_CON_2013(RecordType));
            else if (field.FieldNumber >= 48 && field.FieldNumber <= 199)
                rField = new Reserved(field);
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                rField = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                rField = new Reserved(field);
            else if (field.FieldNumber == 902)
                rField = new Field_XX_902_ANN_An2013(field);
            else if (field.FieldNumber == 903)
                rField = new Field_XX_903_An2011(field);
            else if (field.FieldNumber == 904)
                rField = new Field_XX_904_An2011(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                rField = new Reserved(field);
            else if (field.FieldNumber == 993)
                rField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordType));
            else if (field.FieldNumber == 994)
                rField = new Reserved(field);
            else if (field.FieldNumber == 995)
                rField = new Field_XX_995_An2011(field);
            else if (field.FieldNumber == 996)
                rField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordType));
            else if (field.FieldNumber == 997)
                rField = new Field_XX_997_An2011(field);
            else if (field.FieldNumber == 998)
                rField = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                rField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, "Plantar Image Data"));

            #region Z - Undefined Fields
            // The record-type check comes after the mapping, so a field with a valid number but a
            // record type other than 19 still has its mapped field thrown away.
            Boolean standardField = field.RecordType == 19;
            // Only a mapped field from a type 19 record is returned as a typed field; every other
            // case returns an InvalidFormat.
            if (rField != null && standardField)
                return rField;
            else
            {
                // Both flags can be set together; for example, field 1000 in a type 20 record gets
                // RecordTypeUndefined and FieldNumberUndefined, while field 5 in a type 20 record
                // gets only RecordTypeUndefined.
                InvalidFormat errField = new InvalidFormat(field);
                if (!standardField)
                    errField.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
                if (rField == null)
                    errField.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
                return errField;
            }
            #endregion

        }
        // Adds the checks for field 21 after the inherited record tests.
        public override void Test()
        {
            // Runs the inherited checks first, so the field 21 results are added after them.
            base.Test();
            RecordLevelTester.AddTest_Values_XX_021(this);
            // Virtual, so a later version of the record can replace this conditional check.
            AddTest_Conditional_19_021();
        }
        #endregion
        #region Virtual Method Overides
        // Empty override: it does not call the base version, so nothing from it runs for this
        // record.
        protected override void MandatoryFields()
        {
        }
        // Builds three lists of field numbers from the mapping used in Refine and hands them to
        // the detailed occurrence test.
        protected override void FieldOccurrences()
        {
            // O starts with the range built from 1 to 5, plus field 13.
            List<UInt32> O = ListUtilities.GetListFromRange(1, 5);
            O.Add(13);

            // X holds exactly the numbers that Refine maps to Reserved: 14–15, 22–23, 25–29,
            // 31–45, 48–199, 901, 905–992 and 994.
            List<UInt32> X = new List<uint>() {14, 15, 22, 23};
            X.AddRange(ListUtilities.GetListFromRange(25, 29));
            X.AddRange(ListUtilities.GetListFromRange(31, 45));
            X.AddRange(ListUtilities.GetListFromRange(48, 199));
            X.Add(901);
            X.AddRange(ListUtilities.GetListFromRange(905, 992));
            X.Add(994);

            // M collects the other defined fields, including 24, 30, 46, 47 and 993.
            List<UInt32> M = ListUtilities.GetListFromRange(6, 12);
            M.AddRange(ListUtilities.GetListFromRange(16, 21));
            M.Add(24);
            M.Add(30);
            M.Add(46);
            M.Add(47);
            M.AddRange(ListUtilities.GetListFromRange(902, 904));
            M.Add(993);
            M.AddRange(ListUtilities.GetListFromRange(995, 999));
            ((RecordLevelTests_An2013)RecordLevelTester).FieldOccurrencesDetailed(this, O, M, X);

        }
        protected override void TestConditionalAbc()
        {
            // This builds the field 999 description with ShortDesc as its text, while Refine
            // passes a fixed string, so the two descriptions can differ.
            RecordLevelTester.AddTestsImageCondCodeDependent(this, new Info_XX_999_DATA_2011(RecordType, ShortDesc), new Info_XX_018_ABC_2013(RecordType));
        }
        #endregion
        #region Standard Specific Tests

        public virtual void AddTest_Conditional_19_021()
        {
            // Links field 21 to field 13 and passes one allowed range, 60 to 62, to the shared
            // conditional test.
            RecordLevelTester.AddTest_Conditional_XX_021_013(this, new Info_19_013_FGP_2011(), new List<ValueRange>() { new ValueRange(60, 62) });
        }

        #endregion
    }
}
