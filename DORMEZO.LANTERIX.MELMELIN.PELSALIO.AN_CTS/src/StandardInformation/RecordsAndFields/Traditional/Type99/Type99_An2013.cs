/*
 * Converts the generic tagged fields of a type 99 record into field-specific objects, chosen by
 * field number, and states which field numbers the record must, may or must not contain. The
 * constructors set Description and RecordType, and the byte-array constructor also stores the raw
 * input in Data. Refine takes one field at a time and returns a replacement object whose class
 * depends on the field number. Test defers to the base class. FieldOccurrences builds mandatory,
 * conditional and excluded number lists and hands them, with this record, to the record-level
 * tester held by TraditionalCts.
 */
using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99.Fields;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99
{
    /// <summary>
    /// These XmlInclude attributes tell XmlSerializer which concrete field and value-description
    /// types can stand in for their base types, so a record holding refined fields can be
    /// serialized and read back; a new type that Refine starts producing belongs in this list too.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_005_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_904_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_998_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Reserved))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_99_999_DATA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedTaggedField))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_902_ANN_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_99_104_BFT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_99_100_HDV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_99_101_BTY_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_99_102_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_99_103_BFO_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_995_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_903_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_996_HAS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Field_XX_997_An2011))]
    public class Type99_An2013 : Type99
    {
        #region Constructors

        #region Default

        /// <summary>
        /// Description and RecordType are set here, with RecordType taken from the inherited
        /// RecordTypeNumber, so every instance carries them whichever constructor is used.
        /// </summary>
        public Type99_An2013()
        {
            Description = "CBEFF biometric data record";
            RecordType = RecordTypeNumber;
        }

        #endregion // Default

        /// <summary>
        /// Chaining to this() sets Description and RecordType before the raw bytes are assigned to
        /// Data.
        /// </summary>
        public Type99_An2013(byte[] input)
            : this()
        {
            Data = input;
        }

        #endregion // Constructors

        /// <summary>
        /// Refines [converts] a <see cref="TaggedField">TaggedField</see> into the specific 
        /// implementing class (<see cref="ValueTaggedField">ValueTaggedField</see>, 
        /// <see cref="ItemizedTaggedField">ItemizedTaggedField</see>, or a corresponding 
        /// class for a field-specific class) based on the <see cref="FieldNumber">FieldNumber</see>.
        /// </summary>
        /// <param name="field"><see cref="TaggedField">TaggedField</see> to refine</param>
        /// <returns>Refined [converted] <see cref="TaggedField">TaggedField</see></returns>
        public override TaggedField Refine(TaggedField field)
        {
            // A null field produces an UndefinedTaggedField built with no source field, so callers
            // get an object back instead of an exception.
            if (field == null)
            {
                return new UndefinedTaggedField();
            }

            // Every branch below assigns this variable exactly once, so it is always set by the
            // time it is returned.
            TaggedField converted;

            // The branches test field numbers in ascending order, and together they cover every
            // number from 1 to 999 exactly once; for example 150 becomes Reserved, 450 becomes
            // UserDefinedTaggedField, and 0 or 1000 reach the final else and become
            // UndefinedTaggedField.
            if (field.FieldNumber == 1) // Field 001 - LEN
            {
                converted = new ValueTaggedField(field, new Info_XX_001_LEN_2013());
            }
            else if (field.FieldNumber == 2) // Field 002 - IDC
            {
                // The IDC, SRC, SAN and HAS descriptions are given RecordTypeNumber, while the
                // other value descriptions in this method are built without arguments.
                converted = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 3) // Field 003 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber == 4) // Field 004 - SRC
            {
                converted = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 5) // Field 005 - BCD
            {
                // BCD uses a general date-field class and passes in its mnemonic and name rather
                // than using a type 99 specific class.
                converted = new Field_XX_005_An2011(field, "BCD", "Biometric Capture Date");
            }
            else if (field.FieldNumber >= 6 && field.FieldNumber <= 99) // Fields 006 - 099 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber == 100) // Field 100 - HDV
            {
                converted = new ValueTaggedField(field, new Info_99_100_HDV_2011());
            }
            else if (field.FieldNumber == 101) // Field 101 - BTY
            {
                // BTY is the one value description here with a 2013 version; the neighbouring
                // fields 100, 103 and 104 keep their 2011 descriptions.
                converted = new ValueTaggedField(field, new Info_99_101_BTY_2013());
            }
            else if (field.FieldNumber == 102) // Field 102
            {
                converted = new Field_99_102_An2011(field);
            }
            else if (field.FieldNumber == 103) // Field 103 - BFO
            {
                converted = new ValueTaggedField(field, new Info_99_103_BFO_2011());
            }
            else if (field.FieldNumber == 104) // Field 104 BFT
            {
                converted = new ValueTaggedField(field, new Info_99_104_BFT_2011());
            }
            else if (field.FieldNumber >= 105 && field.FieldNumber <= 199) // Fields 105 - 199 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 900) // Fields 200-900 - User-defined
            {
                // Every number from 200 through 900 is accepted as user-defined content, with no
                // description attached.
                converted = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 901) // Field 901 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber == 902) // Field 902 - ANN
            {
                converted = new Field_XX_902_ANN_An2013(field);
            }
            else if (field.FieldNumber == 903) // Field 903
            {
                converted = new Field_XX_903_An2011(field);
            }
            else if (field.FieldNumber == 904) // Field 904
            {
                converted = new Field_XX_904_An2011(field);
            }
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 992) // Fields 905 - 992 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber == 993) // Field 993 - SAN
            {
                converted = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 994) // Field 994 - Reserved
            {
                converted = new Reserved(field);
            }
            else if (field.FieldNumber == 995) // Field 995
            {
                converted = new Field_XX_995_An2011(field);
            }
            else if (field.FieldNumber == 996) // Field 996 - HAS
            {
                converted = new ValueTaggedField(field, new Info_XX_996_HAS_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 997) // Field 997
            {
                converted = new Field_XX_997_An2011(field);
            }
            else if (field.FieldNumber == 998) // Field 998
            {
                converted = new Field_XX_998_An2011(field);
            }
            else if (field.FieldNumber == 999) // Field 999 - DATA
            {
                converted = new ValueTaggedField(field, new Info_99_999_DATA_2011());
            }
            else // Undefined fields
            {
                // Numbers outside all of the ranges above end up here and keep their content
                // wrapped as an undefined field.
                converted = new UndefinedTaggedField(field);
            }

            return converted;
        }

        #region Testing

        /// <summary>
        /// Performs structural (non-content-based) tests on the object.
        /// </summary>
        public override void Test()
        {
            // No type 99 specific structural checks are added; all of them come from the base
            // class.
            base.Test();
        }

        /// <summary>
        /// Documents the occurence/repetition of fields in a standards-based transaaction.
        /// </summary>
        protected override void FieldOccurrences()
        {
            // These nine numbers are passed to the tester as mandatory fields and include the data
            // field 999.
            List<UInt32> mandatoryFields = new List<UInt32>
            {
                1, 2, 4, 5, 100, 101, 103, 104, 999
            };

            // The excluded numbers are 3, 6 to 99, 105 to 199, 901, 905 to 992 and 994, which are
            // the same numbers Refine turns into Reserved. Any change to those Refine branches
            // must be repeated here, or the occurrence checks will disagree with the refined
            // fields.
            List<UInt32> excludedFields = new List<UInt32> {3};
            excludedFields.AddRange(ListUtilities.GetListFromRange(6u, 99u));
            excludedFields.AddRange(ListUtilities.GetListFromRange(105u, 199u));
            excludedFields.Add(901);
            excludedFields.AddRange(ListUtilities.GetListFromRange(905u, 992u));
            excludedFields.Add(994);

            // These conditional numbers are the ones Refine maps to specific classes but that are
            // not mandatory. User-defined numbers 200 to 900 appear in none of the three lists
            // passed to the tester.
            List<UInt32> conditionalFields = new List<UInt32>
            {
                102, 902, 903, 904, 993, 995, 996, 997, 998
            };

            (TraditionalCts.RecordLevelTester as RecordLevelTests_An2013).FieldOccurrencesDetailed(this,
                                                                           mandatoryFields,
                                                                           conditionalFields,
                                                                           excludedFields,
                                                                           null,
                                                                           null,
                                                                           null,
                                                                           string.Empty);
        }

        /// <summary>
        /// Documents the occurence/repetition of optional-but-mandatory fields for 
        /// standards-based transactions.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        #endregion // Testing
    }
}
