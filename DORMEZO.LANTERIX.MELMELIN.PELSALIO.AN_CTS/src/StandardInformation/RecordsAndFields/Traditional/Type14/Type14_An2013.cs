/*
 * Models the 2013-update Type-14 fingerprint image record: it turns each generic tagged field of a
 * parsed record into a typed field object chosen by field number, and registers the record-level
 * checks for that record. Refine does the mapping through a chain of field-number tests. Each test
 * picks one of: a specialised field class, a generic ValueTaggedField paired with a value
 * description, Reserved, UserDefinedTaggedField or UndefinedTaggedField. Test, AbcConditional and
 * FieldOccurrences pass this record to the shared TraditionalCts.RecordLevelTester, along with
 * field descriptions or lists of field numbers. The XmlInclude attributes on the class name the
 * concrete field types that XmlSerializer must know to handle this record's fields
 * polymorphically.
 */
using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;

    /// <summary>
    /// <b>2013 Specific.pdf</b><br/>
    /// 4.5 Type-14 variable resolution fingerprint image record<br/>
    /// Reference:<br/>
    /// <i>American National Standard for Information Systems - Data Format for The Interchange of Fingerprint, Facial and Other Biometric Information Part 1</i>, ANSI/PELSALIO-MELMELIN 1-2011 (Update:2013), Section 9.3.2.4.
    /// </summary>
    [XmlInclude(typeof(Info_XX_008_SLC_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_14_003_IMP_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Field_XX_005_An2011))]
    [XmlInclude(typeof(Info_XX_006_HLL_2011))]
    [XmlInclude(typeof(Info_XX_007_VLL_2011))]
    [XmlInclude(typeof(Info_XX_009_THPS_2011))]
    [XmlInclude(typeof(Info_XX_010_TVPS_2011))]
    [XmlInclude(typeof(Info_XX_011_CGA_2011))]
    [XmlInclude(typeof(Info_XX_012_BPX_2011))]
    [XmlInclude(typeof(Field_14_013_An2013))]
    [XmlInclude(typeof(Field_14_014_An2013))]
    [XmlInclude(typeof(Field_14_015_An2013))]
    [XmlInclude(typeof(Info_XX_016_SHPS_2011))]
    [XmlInclude(typeof(Info_XX_017_SVPS_2011))]
    [XmlInclude(typeof(Field_14_018_An2013))]
    [XmlInclude(typeof(Info_XX_020_COM_2011))]
    [XmlInclude(typeof(Field_14_021_An2011))]
    [XmlInclude(typeof(Field_14_022_An2011))]
    [XmlInclude(typeof(Field_14_023_An2011))]
    [XmlInclude(typeof(Field_14_024_An2011))]
    [XmlInclude(typeof(Field_14_025_An2011))]
    [XmlInclude(typeof(Info_14_026_SCF_2011))]
    [XmlInclude(typeof(Info_14_027_SIF_2011))]
    [XmlInclude(typeof(Info_XX_030_DMM_2011))]
    [XmlInclude(typeof(Info_14_031_FAP_2011))]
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
    public class Type14_An2013 : Type14
    {
        #region Constructors

        // XmlSerializer needs a public parameterless constructor to create instances during
        // deserialisation; this one adds nothing to the base setup.
        public Type14_An2013()
            : base()
        {
        }

        // Builds the record from its raw bytes; all parsing is left to the Type14 base
        // constructor.
        public Type14_An2013(byte[] input)
            : base(input)
        {
        }

        #endregion

        #region Default Tests

        /// <summary>
        /// 14.021    Conditional on 14.013 'FGP, Finger Position(s)' having a value in the range 13-15 or 40-54 inclusive.
        /// </summary>
        public override void AddTest_Conditional_14_021_013()
        {
            // Registers the rule that 14.021 depends on the FGP value in 14.013; as the summary
            // states, both ranges include their ends, so an FGP of 13, 15, 40 or 54 meets the
            // condition, while 16 or 39 does not.
            TraditionalCts.RecordLevelTester.AddTest_Conditional_XX_021_013(this, new Info_14_013_FGP_2011(), new List<ValueRange>
            {
                new ValueRange(13, 15),
                new ValueRange(40, 54)
            });
        }

        /// <summary>
        /// 14.015    Valid, relational to 14.006 'HLL' and 14.007 'VLL' values.
        /// </summary>
        public override void AddTest_Values_XX_015()
        {
            // Passes field number 15 to the shared tester so that its values are checked against
            // this record's HLL (field 6) and VLL (field 7); the remaining numeric and boolean
            // arguments are passed through to the tester unchanged.
            TraditionalCts.RecordLevelTester.Test_Values_Dependent_On_Hll_Vll(this, 15, 2, 3, 4, 5, false, false);
        }

        #endregion

        /// <summary>
        /// Refines an unspecified <paramref name="field"/> of the given record type 14 by its field number.
        /// </summary>
        /// <param name="field">The field to refine.</param>
        /// <returns>Field number specific refinement of the field.</returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null input still yields an object rather than null; every branch below also
            // assigns a new instance, so callers never get null back.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            // Assigned exactly once by the chain below; the ranges never overlap, so each field
            // number matches one branch at most.
            TaggedField taggedField;

            // The branches together cover every number from 1 to 999 with no gaps, so only 0 or a
            // number above 999 reaches the final else.
            if (field.FieldNumber == 1)
            {
                // Shared XX descriptions take RecordType so they describe this record's copy of
                // the field; the Info_14 descriptions (fields 3, 26, 27, 31) take no record type.
                taggedField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordType));
            }
            else if (field.FieldNumber == 2)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordType));
            }
            else if (field.FieldNumber == 3)
            {
                taggedField = new ValueTaggedField(field, new Info_14_003_IMP_2011());
            }
            else if (field.FieldNumber == 4)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordType));
            }
            else if (field.FieldNumber == 5)
            {
                // Field 5 reuses a class shared across record types, which is given this record's
                // mnemonic FCD and its title here.
                taggedField = new Field_XX_005_An2011(field, "FCD", "Fingerprint Capture Date");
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
                // Fields 13, 14, 15 and 18 use 2013 Type-14 field classes, while fields 21 to 25
                // below keep the 2011 ones.
                taggedField = new Field_14_013_An2013(field);
            }
            else if (field.FieldNumber == 14)
            {
                taggedField = new Field_14_014_An2013(field);
            }
            else if (field.FieldNumber == 15)
            {
                taggedField = new Field_14_015_An2013(field);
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
                taggedField = new Field_14_018_An2013(field);
            }
            else if (field.FieldNumber == 19)
            {
                // Field 19 is reserved; it is also left out of the occurrence lists and placed on
                // the ignore list in FieldOccurrences.
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 20)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_020_COM_2011(RecordType));
            }
            else if (field.FieldNumber == 21)
            {
                taggedField = new Field_14_021_An2011(field);
            }
            else if (field.FieldNumber == 22)
            {
                taggedField = new Field_14_022_An2011(field);
            }
            else if (field.FieldNumber == 23)
            {
                taggedField = new Field_14_023_An2011(field);
            }
            else if (field.FieldNumber == 24)
            {
                taggedField = new Field_14_024_An2011(field);
            }
            else if (field.FieldNumber == 25)
            {
                taggedField = new Field_14_025_An2011(field);
            }
            else if (field.FieldNumber == 26)
            {
                taggedField = new ValueTaggedField(field, new Info_14_026_SCF_2011());
            }
            else if (field.FieldNumber == 27)
            {
                taggedField = new ValueTaggedField(field, new Info_14_027_SIF_2011());
            }
            else if (field.FieldNumber == 28 || field.FieldNumber == 29)
            {
                // Fields 28 and 29 fall between SIF (27) and DMM (30) and are handled like field
                // 19.
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber == 30)
            {
                taggedField = new ValueTaggedField(field, new Info_XX_030_DMM_2011(RecordType));
            }
            else if (field.FieldNumber == 31)
            {
                taggedField = new ValueTaggedField(field, new Info_14_031_FAP_2011());
            }
            else if (field.FieldNumber >= 32 && field.FieldNumber <= 45)
            {
                // For example, field 40 lands here, between FAP (31) and field 46.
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
                // The widest reserved block; 199 is its upper bound, and 200 starts the
                // user-defined range.
                taggedField = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
            {
                // Any number from 200 to 900 is treated as user-defined, with no further
                // refinement; these numbers appear in neither the occurrence lists nor the ignore
                // list in FieldOccurrences.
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
                // Fields 905 to 992 sit between the 904 field and SAN (993).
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
                // Field 999 carries the image data, which Refine labels with the fixed text
                // "Fingerprint Image".
                taggedField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, "Fingerprint Image"));
            }
            else
            {
                // Only field number 0, or a number above 999, reaches here; the source field is
                // kept inside the undefined wrapper.
                taggedField = new UndefinedTaggedField(field);
            }

            return taggedField;
        }

        #region Testable IMPLEMENTATION

        public override void Test()
        {
            // The base checks are registered first, and the 14.021 condition is appended after
            // them.
            base.Test();

            this.AddTest_Conditional_14_021_013();
        }

        #endregion

        protected override void AbcConditional()
        {
            // Hands the tester descriptions of field 999 and of field 18 (ABC); here field 999's
            // description uses the record's ShortDesc rather than the fixed label that Refine
            // gives it.
            TraditionalCts.RecordLevelTester.AddTestsImageCondCodeDependent(this, 
                new Info_XX_999_DATA_2011(RecordType, ShortDesc), 
                new Info_XX_018_ABC_2013(RecordType));
        }

        protected override void FieldOccurrences()
        {
            // Fields 1 to 5 plus FGP (13) form the required-once set; FGP is added separately
            // because the fields between 5 and 13 are optional.
            var mustOccurOnce = ListUtilities.GetListFromRange(1, 5);
            mustOccurOnce.Add(13); // FGP
            // The optional-once ranges skip 19, 28 and 29 so that they stay clear of the reserved
            // numbers gathered below.
            var mayOccurOnce = ListUtilities.GetListFromRange(6, 12);
            mayOccurOnce.AddRange(ListUtilities.GetListFromRange(14, 18));
            mayOccurOnce.AddRange(ListUtilities.GetListFromRange(20, 27));
            mayOccurOnce.Add(30); // DMM
            mayOccurOnce.Add(31); // FAP
            mayOccurOnce.Add(46);
            mayOccurOnce.Add(47); // CON
            mayOccurOnce.AddRange(ListUtilities.GetListFromRange(902, 904));
            mayOccurOnce.Add(993); // SAN
            // SAN (993) is added alone, and 995 to 999 as a block, which leaves 994 out because it
            // is reserved.
            mayOccurOnce.AddRange(ListUtilities.GetListFromRange(995, 999));

            // Reserved fields
            var ignoreChecking = new List<uint>
            {
                19,
                28,
                29,
            };
            // The ignore list mirrors the Reserved branches in Refine; when a field number changes
            // status, both places must be updated together.
            ignoreChecking.AddRange(ListUtilities.GetListFromRange(32, 45));
            ignoreChecking.AddRange(ListUtilities.GetListFromRange(48, 199));
            ignoreChecking.Add(901);
            ignoreChecking.AddRange(ListUtilities.GetListFromRange(905, 992));
            // 994 closes the reserved list. The lists then go to FieldOccurrencesDetailed, which
            // requires casting the tester to RecordLevelTests_An2013; if the tester is any other
            // type, that cast throws InvalidCastException.
            ignoreChecking.Add(994);

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, mustOccurOnce, mayOccurOnce, ignoreChecking, null, null, null, "");
        }

        // The override has an empty body, so no mandatory-field checks come from this method for
        // this record; the required fields are named in mustOccurOnce in FieldOccurrences.
        protected override void MandatoryFields()
        {
        }
    }
}
