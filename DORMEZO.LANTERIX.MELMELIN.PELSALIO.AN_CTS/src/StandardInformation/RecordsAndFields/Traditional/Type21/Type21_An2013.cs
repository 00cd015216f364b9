/*
 * Turns the generic tagged fields of a Type 21 record into typed field objects and sets the
 * occurrence rules the record is tested against. Refine picks a class by field number: reserved
 * numbers become Reserved, 100 to 900 become UserDefinedTaggedField, and most other known numbers
 * get a dedicated field class or a ValueTaggedField with a matching description. FieldOccurrences
 * sorts field numbers into three disjoint lists: exactly one copy, zero or more, and zero allowed.
 * It hands them to the shared record-level tester, cast to RecordLevelTests_An2013.
 * FieldsNotPresent and MandatoryFields run no checks here. The XmlInclude attributes name the
 * field and description types that XML serialization of this record may meet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21
{
    /// <summary>
    /// <para>ANSI/PELSALIO-MELMELIN 1-2013 Type 21 Record</para>
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Reserved))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21.Info_21_994_EFR_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_998_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_999_DATA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21.Info_21_021_ACN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_022_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_015_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_019_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_020_COM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_902_ANN_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_993_SAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_001_LEN_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_005_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_006_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields.Field_XX_046_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_047_CON_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields.Field_21_016_An2011))]
    public class Type21_An2013 
        : Type21
    {
        /// <summary>
        /// Initializes a new instance of the Type21_An2013 class.
        /// Default constructor needed for XML deserializtion.
        /// </summary>
        public Type21_An2013()
        {
            // Default constructor needed for XML deserializtion.
        }

        /// <summary>
        /// Initializes a new instance of the Type21_An2013 class from raw record bytes.
        /// </summary>
        /// <param name="input">An array of bytes containing a Type21 record</param>
        public Type21_An2013(byte[] input)
            : base(input)
        {
        }

        #region Methods

        /// <summary>
        /// Refines the passed-in field.
        /// </summary>
        public override TaggedField Refine(TaggedField field)
        {
            // field will be null if the passed-in field is tag only.
            if (field == null)
                    return new UndefinedTaggedField();

            // Every branch of the chain below assigns newField exactly once, including the final
            // else, so it is always set by the time it is returned.
            TaggedField newField;
            // The branches cover every number from 1 through 999 with no gaps, so only 0 and
            // numbers above 999 reach the final UndefinedTaggedField. For example, field 27 falls
            // in 23-45 and becomes Reserved, field 250 becomes UserDefinedTaggedField, and field
            // 1000 becomes UndefinedTaggedField. The description objects are built differently:
            // some take RecordTypeNumber, 20 and 47 take RecordType, 999 also takes ShortDesc, and
            // 21 and 994 take no arguments.
            if (field.FieldNumber == 1)
                newField = new ValueTaggedField(field, new Info_XX_001_LEN_2013(RecordTypeNumber));
            else if (field.FieldNumber == 2)
                newField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 3)
                newField = new Reserved(field);
            else if (field.FieldNumber == 4)
                newField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            else if (field.FieldNumber == 5)
                newField = new Field_21_005_An2013(field);
            else if (field.FieldNumber == 6)
                newField = new Field_21_006_An2013(field);
            else if ((7 <= field.FieldNumber) && (field.FieldNumber <= 14))
                newField = new Reserved(field);
            else if (field.FieldNumber == 15)
                newField = new Field_21_015_An2011(field);
            else if (field.FieldNumber == 16)
                newField = new Field_21_016_An2011(field);
            else if ((17 <= field.FieldNumber) && (field.FieldNumber <= 18))
                newField = new Reserved(field);
            else if (field.FieldNumber == 19)
                newField = new Field_21_019_An2011(field);
            else if (field.FieldNumber == 20)
                newField = new ValueTaggedField(field, new Info_XX_020_COM_2011(this.RecordType));
            else if (field.FieldNumber == 21)
                newField = new ValueTaggedField(field, new Info_21_021_ACN_2011());
            else if (field.FieldNumber == 22)
                newField = new Field_21_022_An2013(field);
            else if ((23 <= field.FieldNumber) && (field.FieldNumber <= 45))
                newField = new Reserved(field);
            else if (field.FieldNumber == 46)
                newField = new Field_XX_046_An2013(field);
            else if (field.FieldNumber == 47)
                newField = new ValueTaggedField(field, new Info_XX_047_CON_2013(this.RecordType));
            else if ((48 <= field.FieldNumber) && (field.FieldNumber <= 99))
                newField = new Reserved(field);
            else if ((100 <= field.FieldNumber) && (field.FieldNumber <= 900))
                newField = new UserDefinedTaggedField(field);
            else if (field.FieldNumber == 901)
                newField = new Reserved(field);
            else if (field.FieldNumber == 902)
                newField = new Field_XX_902_ANN_An2013(field);
            else if ((903 <= field.FieldNumber) && (field.FieldNumber <= 992))
                newField = new Reserved(field);
            else if (field.FieldNumber == 993)
                newField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            else if (field.FieldNumber == 994)
                newField = new ValueTaggedField(field, new Info_21_994_EFR_2011());
            else if (field.FieldNumber == 995)
                newField = new Reserved(field);
            else if (field.FieldNumber == 996)
                newField = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            else if (field.FieldNumber == 997)
                newField = new Reserved(field);
            else if (field.FieldNumber == 998)
                newField = new Field_XX_998_An2011(field);
            else if (field.FieldNumber == 999)
                newField = new ValueTaggedField(field, new Info_XX_999_DATA_2011(RecordType, ShortDesc));
            else
                newField = new UndefinedTaggedField(field);
            // The result is a new wrapper built around the passed field, so callers must use the
            // returned object rather than the argument to get the refined type.
            return newField;
        } // End of Refine

        /// <summary>
        /// Executes checks for proper <see cref="FieldOccurrences"/>.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // 1 LEN, 2 IDC, 4 SRC, 15 SCT, 21 ACN
            List<uint> oneCopy = new List<uint>() { 1, 2, 4, 15, 21 };

            // 3, 7-14, 17-18, 23-45, 48-99, 901, 903-992, 995, 997
            List<uint> zeroAllowed = new List<uint>() { 3 };
            // Fields 7-14 and 17-18 are added here, together with 3. Field 6 is listed only in
            // zeroOrMore.
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(7, 14));
            // The reserved run is split around 15 and 16: field 15 is in oneCopy and field 16 is
            // in zeroOrMore. That leaves 17 and 18 to be added one at a time.
            zeroAllowed.Add(17);
            // Fields 19 through 22 come next and are not reserved. Fields 19, 20 and 22 are in
            // zeroOrMore and field 21 is in oneCopy, so the reserved ranges resume only at 23.
            zeroAllowed.Add(18);
            // The ranges 23-45 and 48-99 leave out 22, 46 and 47, which zeroOrMore lists. The tester
            // receives no overlapping lists for those numbers.
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(23, 45));
            // This range adds 52 numbers. Numbers 100 through 900 are not added to any of the
            // three lists, although Refine maps them to UserDefinedTaggedField.
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(48, 99));
            // Field 901 is added on its own because 902 (ANN) is in zeroOrMore.
            zeroAllowed.Add(901);
            // This range adds 90 numbers and stops at 992, because 993 (SAN) and 994 (EFR) are in
            // zeroOrMore.
            zeroAllowed.AddRange(ListUtilities.GetListFromRange(903, 992));
            // Field 995 sits between 994 and 996, which are both in zeroOrMore, so it is added
            // singly.
            zeroAllowed.Add(995); // Reserved 995
            // With 997 added, zeroAllowed holds 179 numbers and matches the Reserved branches of
            // Refine exactly. Together with the 5 oneCopy numbers and the 14 zeroOrMore numbers,
            // every number from 1 to 999 outside 100 to 900 appears in exactly one list. Keep
            // Refine and these lists in step when a field number changes category.
            zeroAllowed.Add(997); // Reserved 997

            // Zero or more, independently
            List<uint> zeroOrMore = new List<uint>()
                {                    
                    5, // DLOC
                    6, // ULOC
                    16, // PCN
                    19, // CMT
                    20, // COM
                    22, // AMN
                    46, // CIDX
                    47, // CON
                    902, // ANN
                    993, // SAN
                    994, // EFR
                    996, // HAS
                    998,
                    999
                };

            ((RecordLevelTests_An2013)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, oneCopy, zeroOrMore, zeroAllowed, null, null, null, "");
        } // End of FieldOccurances

        /// <summary>
        /// Executes checks for fields that shouldn't appear.
        /// </summary>
        protected override void FieldsNotPresent()
        {
            
        } // End of FieldsNotPresent

        /// <summary>
        /// Executes checks for fields that are required.
        /// </summary>
        protected override void MandatoryFields()
        {
        } // End of MandatoryFields

        #endregion Methods
    } // End of Type21_An2013 class
} // End of namespace
