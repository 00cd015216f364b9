using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13
{
    // XmlSerializer must know every concrete type that can appear in this record's fields or their
    // descriptions. Any new field or description class returned by Refine must be listed here, or
    // serializing a record that holds it fails.
    [XmlInclude(typeof(Common.Fields.Field_XX_995_An2011))]
    [XmlInclude(typeof(Fields.Field_13_018_RSP_An2013))]
    [XmlInclude(typeof(Fields.Field_13_019_REM_An2013))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Common.Fields.InvalidFormat))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_003_IMP_2011))]
    [XmlInclude(typeof(Common.Fields.UserDefinedTaggedField))]
    [XmlInclude(typeof(Common.Fields.Field_XX_005_An2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_011_CGA_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_012_BPX_2011))]
    [XmlInclude(typeof(Fields.Field_13_013_An2013))]
    [XmlInclude(typeof(Fields.Field_13_014_An2011))]
    [XmlInclude(typeof(Common.Fields.Field_XX_015_PPC_An2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Fields.Field_13_024_An2011))]
    [XmlInclude(typeof(Common.Fields.Field_XX_046_An2013))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_047_CON_2013))]
    [XmlInclude(typeof(Common.Fields.Field_XX_902_ANN_An2013))]
    [XmlInclude(typeof(Common.Fields.Field_XX_903_An2011))]
    [XmlInclude(typeof(Common.Fields.Field_XX_904_An2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
    [XmlInclude(typeof(Common.Fields.Field_XX_997_An2011))]
    [XmlInclude(typeof(Common.Fields.Field_XX_998_An2011))]
    [XmlInclude(typeof(StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_999_DATA_2011))]
    [XmlInclude(typeof(Common.Fields.Reserved))]
    public class Type13_An2013 : Type13
    {

        //Parameterless constructor required for serialization.
        public Type13_An2013() { }

        // Builds the record from its raw bytes. Parsing into tagged fields happens in the base
        // constructor.
        public Type13_An2013(byte[] input) : base(input) { }

        #region TaggedRecord Overrides

        // Replaces a generic tagged field with the typed field or value description for its field
        // number. The ranges below are disjoint and together cover every number from 1 to 999, so
        // at most one branch assigns rtnField and their order does not matter.
        public override Classes.Traditional.Tagged.TaggedField Refine(Classes.Traditional.Tagged.TaggedField field)
        {
            // A field already marked invalid is returned as is, so refining it again does not wrap
            // one InvalidFormat inside another.
            if (field is Common.Fields.InvalidFormat)
                return field;

            // Stays null only when no branch matches, which happens only for field number 0 or
            // numbers above 999.
            Classes.Traditional.Tagged.TaggedField rtnField = null;

            //Field 1
            //BEGIN LEN - Logical Record Length
            if (field.FieldNumber == 1) rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field,
                                                                    new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_001_LEN_2013(RecordType));
            //END LEN - Logical Record Length

            //Field 2
            //BEGIN IDC - Information Designation Character 
            if (field.FieldNumber == 2)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011(RecordType));
            //END IDC - Information Designation Character 

            //Field 3
            //BEGIN IMP - Impression Type
            if (field.FieldNumber == 3)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_003_IMP_2011());
            //END IMP - Impression Type

            //Field 4
            //BEGIN SRC - Agency or Site Identifier
            if (field.FieldNumber == 4)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011(RecordType));
            //END SRC - Agency or Site Identifier

            //Field 5
            //BEGIN LCD - Latent Capture Date
            if (field.FieldNumber == 5)
                rtnField = new Common.Fields.Field_XX_005_An2011(field, "LCD", "Latent Capture Date");
            //END LCD - Latent Capture Date

            //Field 6
            //BEGIN HLL - Horizontal Line Length
            if (field.FieldNumber == 6)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_006_HLL_2011(RecordType));
            //END HLL - Horizontal Line Length

            //Field 7
            //BEGIN VLL - Vertical Line Length
            if (field.FieldNumber == 7)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_007_VLL_2011(RecordType));
            //END VLL - Vertical Line Length

            //Field 8
            //BEGIN SLC - Scale Units
            if (field.FieldNumber == 8)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_008_SLC_2011(RecordType));
            //END SLC - Scale Units

            //Field 9
            //BEGIN THPS - Transmitted Horizontal Pixel Scale
            if (field.FieldNumber == 9)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_009_THPS_2011(RecordType));
            //END THPS - Transmitted Horizontal Pixel Scale

            //Field 10
            //BEGIN TVPS - Transmitted Vertical Pixel Scale
            if (field.FieldNumber == 10)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_010_TVPS_2011(RecordType));
            //END TVPS - Transmitted Vertical Pixel Scale

            //Field 11
            //BEGIN CGA - Compression Algorithm
            if (field.FieldNumber == 11)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_011_CGA_2011());
            //END CGA - Compression Algorithm

            //Field 12
            //BEGIN BPX - Bits Per Pixel
            if (field.FieldNumber == 12)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_012_BPX_2011());
            //END BPX - Bits Per Pixel

            //Field 13
            //BEGIN FFR - Friction Ridge Finger Position
            if (field.FieldNumber == 13)
                rtnField = new Fields.Field_13_013_An2013(field);
            //END FFR - Friction Ridge Finger Position

            //Field 14
            //BEGIN PHD - Print Header Description
            if (field.FieldNumber == 14)
                rtnField = new Fields.Field_13_014_An2011(field);
            //END PHD - Print Header Description

            //Field 15
            //BEGIN PPC - Print Position Coordinates
            if (field.FieldNumber == 15)
                rtnField = new Common.Fields.Field_XX_015_PPC_An2011(field);
            //END PPC - Print Position Coordinates

            //Field 16
            //BEGIN SHPS - Source Horizontal Pixel Scale
            if (field.FieldNumber == 16)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_016_SHPS_2011(RecordType));
            //END SHPS - Source Horizontal Pixel Scale

            //Field 17
            //BEGIN SVPS - Source Vertical Pixel Scale
            if (field.FieldNumber == 17)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_017_SVPS_2011(RecordType));
            //END SVPS - Source Vertical Pixel Scale

            //Field 18
            //BEGIN RSP - Ridge Scan Position
            if (field.FieldNumber == 18)
                rtnField = new Fields.Field_13_018_RSP_An2013(field);
            //END RSP - Ridge Scan Position

            //Field 19
            //BEGIN REM - Reason Not Imageable
            if (field.FieldNumber == 19)
                rtnField = new Fields.Field_13_019_REM_An2013(field);
            //END REM - Reason Not Imageable

            //Field 20
            //BEGIN COM - Comment
            if (field.FieldNumber == 20)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_020_COM_2011(RecordType));
            //END COM - Comment

            //Fields 21-23
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber >= 21 && field.FieldNumber <= 23)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Field 24
            //BEGIN PAS - Percent Area Searched
            if (field.FieldNumber == 24)
                rtnField = new Fields.Field_13_024_An2011(field);
            //END PAS - Percent Area Searched

            //Fields 25-45
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber >= 25 && field.FieldNumber <= 45)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Field 46
            //BEGIN QLT - Image Quality
            if (field.FieldNumber == 46)
                rtnField = new Common.Fields.Field_XX_046_An2013(field);
            //END QLT - Image Quality

            //Field 47
            //BEGIN CON - Content Codes
            if (field.FieldNumber == 47)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_047_CON_2013(RecordType));
            //END CON - Content Codes

            //Fields 48-199
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber >= 48 && field.FieldNumber <= 199)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Fields 200-900
            //BEGIN USER DEFINED TAGGED FIELD - Local use only
            if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
                rtnField = new Common.Fields.UserDefinedTaggedField(field);
            //END USER DEFINED TAGGED FIELD - Local use only

            //Field 901
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber == 901)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Field 902
            //BEGIN ANN - Annotations
            if (field.FieldNumber == 902)
                rtnField = new Common.Fields.Field_XX_902_ANN_An2013(field);
            //END ANN - Annotations

            //Field 903
            //BEGIN CAP - Capture Device Description
            if (field.FieldNumber == 903)
                rtnField = new Common.Fields.Field_XX_903_An2011(field);
            //END CAP - Capture Device Description

            //Field 904
            //BEGIN PRC - Process and Actions
            if (field.FieldNumber == 904)
                rtnField = new Common.Fields.Field_XX_904_An2011(field);
            //END PRC - Process and Actions

            //Fields 905-992
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Field 993
            //BEGIN SAN - Scars, Marks, and Amputations Code
            if (field.FieldNumber == 993)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_993_SAN_2011(RecordType));
            //END SAN - Scars, Marks, and Amputations Code

            //Field 994
            //BEGIN RESERVED - Reserved for future standardization
            if (field.FieldNumber == 994)
                rtnField = new Common.Fields.Reserved(field);
            //END RESERVED - Reserved for future standardization

            //Field 995
            //BEGIN SRD - Scanning Resolution
            if (field.FieldNumber == 995)
                rtnField = new Common.Fields.Field_XX_995_An2011(field);
            //END SRD - Scanning Resolution

            //Field 996
            //BEGIN HAS - Horizontal Alignment Status
            if (field.FieldNumber == 996)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_996_HAS_2011(RecordType));
            //END HAS - Horizontal Alignment Status

            //Field 997
            //BEGIN VAS - Vertical Alignment Status
            if (field.FieldNumber == 997)
                rtnField = new Common.Fields.Field_XX_997_An2011(field);
            //END VAS - Vertical Alignment Status

            //Field 998
            //BEGIN HPMN - Hash Mark Numerator
            if (field.FieldNumber == 998)
                rtnField = new Common.Fields.Field_XX_998_An2011(field);
            //END HPMN - Hash Mark Numerator

            //Field 999
            //BEGIN DATA - Image Data
            if (field.FieldNumber == 999)
                rtnField = new Classes.Traditional.Tagged.ValueTaggedField(field, new StandardInformation.ValueDescriptions.FieldDescriptions.Type13.Info_13_999_DATA_2011());
            //END DATA - Image Data

            //Format Checks
            var recordTypeValid = field.RecordType == 13;

            // A field with a known number is still rejected when it sits in a record of a type
            // other than 13.
            if (rtnField != null && recordTypeValid)
                return rtnField;

            // Both reasons can be recorded on the same InvalidFormat, for example field 1000 found
            // in a type 14 record.
            var invalidField = new Common.Fields.InvalidFormat(field);

            // The original field is kept inside InvalidFormat rather than dropped, so it still
            // counts toward occurrence checks and reports.
            if (!recordTypeValid)
                invalidField.InvalidTypes.Add(Enumerations.eInvalidType.RecordTypeUndefined);
            // This is added only for numbers outside 1 to 999, because every number inside that
            // range maps to some field above.
            if (rtnField == null)
                invalidField.InvalidTypes.Add(Enumerations.eInvalidType.FieldNumberUndefined);

            return invalidField;
        }

        #endregion TaggedRecord Overrides

        public override void Test()
        {
            //Required Record Level Tests Order:
            base.Test();
        }

        #region Record-Specific Tests

        // No separate mandatory-field check runs for this record type. Presence of fields 1 to 13
        // and 999 is checked only through the occurrence lists passed in FieldOccurrences.
        protected override void MandatoryFields() { return; }
        // Groups field numbers by allowed occurrence count and hands the groups to the shared
        // tester. The ranges mirror those in Refine. A field number added or reassigned there must
        // also be placed in exactly one of these lists, or its count goes unchecked.
        protected override void FieldOccurrences()
        {

            // oneListId holds 14 numbers: 1 to 13 and 999.
            List<uint> oneListId = Library.ListUtilities.GetListFromRange(1, 13);
            oneListId.Add(999);
            // zeroThroughOneListId holds only the reserved numbers: 21 to 23, 25 to 45, 48 to 199,
            // 901, 905 to 992, and 994.
            List<uint> zeroThroughOneListId = Library.ListUtilities.GetListFromRange(21, 23);
            zeroThroughOneListId.AddRange(Library.ListUtilities.GetListFromRange(25, 45));
            zeroThroughOneListId.AddRange(Library.ListUtilities.GetListFromRange(48, 199));
            zeroThroughOneListId.Add(901);
            zeroThroughOneListId.AddRange(Library.ListUtilities.GetListFromRange(905, 992));
            zeroThroughOneListId.Add(994);
            // oneThroughMoreListId holds 14 to 20, 24, 902 to 904, 993, and 995 to 998. Fields 46,
            // 47 and the user-defined range 200 to 900 are in none of the three lists.
            List<uint> oneThroughMoreListId = Library.ListUtilities.GetListFromRange(14, 20);
            oneThroughMoreListId.Add(24);
            oneThroughMoreListId.AddRange(Library.ListUtilities.GetListFromRange(902,904));
            oneThroughMoreListId.Add(993);
            oneThroughMoreListId.AddRange(Library.ListUtilities.GetListFromRange(995, 998));

            ((Tests.Traditional.RecordLevelTests_An2013)Classes.Traditional.TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, oneListId, oneThroughMoreListId, zeroThroughOneListId, null, null, null, string.Empty);
        }

        // Field 15 (PPC) is checked by the shared test for values that depend on HLL and VLL, not
        // by a test local to this record.
        public override void AddTest_Values_XX_015()
        {
            Classes.Traditional.TraditionalCts.RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(this, 15, 2, 3, 4, 5, false, false);
        }

        #endregion Record-Specific Tests

    }
}
