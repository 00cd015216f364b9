using eValueType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// Unlike the fixed-number descriptions, both the record type and the field number come from
    /// the constructor. This lets the same description serve whichever field number a record type
    /// assigns.
    /// </summary>
    public class Info_XX_YYY_RSM_2013 : ValueDescriptions
    {
        private UInt32 _recordType;
        private UInt32 _fieldNum;

        /// <summary>
        /// Leaves the record type and field number at 0, giving the title "0.000-RSM".
        /// </summary>
        public Info_XX_YYY_RSM_2013() { }

        public Info_XX_YYY_RSM_2013(UInt32 recordType, UInt32 fieldNum)
        {
            RecType = recordType;
            FieldNum = fieldNum;
        }

        [XmlIgnore]
        private UInt32 RecType
        {
            get
            {
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }
        [XmlIgnore]
        private UInt32 FieldNum
        {
            get
            {
                return _fieldNum;
            }
            set
            {
                _fieldNum = value;
            }
        }

        /// <summary>
        /// Gets the descriptions of the character strings of the field in the record, 
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to fifty characters. The Unicode type accepts any content, so only the
                // length bounds apply.
                return new CharacterConstraints(1, 50, new Unicode());
            }
        }

        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "RSM";
            }
        }

        /// <summary>
        /// Gets the record type number of the field.
        /// </summary>
        public override UInt32 RecordType
        {
            get
            {
                return _recordType;
            }
        }

        /// <summary>
        /// Gets an Enumeration value identifying whether the Field is mandatory in the card versus when the information might possibly be Optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, the same as RSO; RSU is Optional.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public override String ContentDescription
        {
            get
            {
                return "Ruler or Scale Make";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                // Whatever number the constructor was given. Record type 14 with field 40 would
                // title as "14.040-RSM".
                return _fieldNum;
            } 
        }
    }

    /// <summary>
    /// Same layout as RSM: the record type and field number are supplied per instance, and the text
    /// is 1 to 50 Unicode characters.
    /// </summary>
    public class Info_XX_YYY_RSO_2013 : ValueDescriptions
    {
        private UInt32 _recordType;
        private UInt32 _fieldNum;

        /// <summary>
        /// Leaves the record type and field number at 0, giving the title "0.000-RSO".
        /// </summary>
        public Info_XX_YYY_RSO_2013() { }

        public Info_XX_YYY_RSO_2013(UInt32 recordType, UInt32 fieldNum)
        {
            RecType = recordType;
            FieldNum = fieldNum;
        }

        [XmlIgnore]
        private UInt32 RecType
        {
            get
            {
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }
        [XmlIgnore]
        private UInt32 FieldNum
        {
            get
            {
                return _fieldNum;
            }
            set
            {
                _fieldNum = value;
            }
        }

        /// <summary>
        /// Gets the descriptions of the character strings of the field in the record, 
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Only the length bounds constrain this text, because the Unicode type accepts any
                // content.
                return new CharacterConstraints(1, 50, new Unicode());
            }
        }

        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "RSO";
            }
        }

        /// <summary>
        /// Gets the record type number of the field.
        /// </summary>
        public override UInt32 RecordType
        {
            get
            {
                return _recordType;
            }
        }

        /// <summary>
        /// Gets an Enumeration value identifying whether the Field is mandatory in the card versus when the information might possibly be Optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public override String ContentDescription
        {
            get
            {
                return "Ruler or Scale Model";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                return _fieldNum;
            } 
        }
    }

    /// <summary>
    /// Record type and field number are supplied per instance, as for RSM and RSO. The value is
    /// limited to a short fixed list.
    /// </summary>
    public class Info_XX_YYY_RSU_2013 : ValueDescriptions
    {
        private UInt32 _recordType;
        private UInt32 _fieldNum;

        /// <summary>
        /// Leaves the record type and field number at 0, giving the title "0.000-RSU".
        /// </summary>
        public Info_XX_YYY_RSU_2013() { }

        public Info_XX_YYY_RSU_2013(UInt32 recordType, UInt32 fieldNum)
        {
            RecType = recordType;
            FieldNum = fieldNum;
        }

        [XmlIgnore]
        private UInt32 RecType
        {
            get
            {
                return _recordType;
            }
            set
            {
                _recordType = value;
            }
        }
        [XmlIgnore]
        private UInt32 FieldNum
        {
            get
            {
                return _fieldNum;
            }
            set
            {
                _fieldNum = value;
            }
        }

        /// <summary>
        /// Gets the descriptions of the character strings of the field in the record, 
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two to four characters, matching the shortest members "IN" and "MM" and the
                // longest, "BOTH".
                return new CharacterConstraints(2, 4, new Alphabetic_An2K13());
            }
        }

        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The member list is rebuilt on each read, so callers cannot alter a shared copy.
                var members = new List<string> {"IN", "MM", "BOTH"};

                return new ValueConstraints(eValueType.String, new MemberOf(members, false));
            }
        }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public override String Mnemonic
        {
            get
            {
                return "RSU";
            }
        }

        /// <summary>
        /// Gets the record type number of the field.
        /// </summary>
        public override UInt32 RecordType
        {
            get
            {
                return _recordType;
            }
        }

        /// <summary>
        /// Gets an Enumeration value identifying whether the Field is mandatory in the card versus when the information might possibly be Optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike the Dependent RSM and RSO.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public override String ContentDescription
        {
            get
            {
                return "Ruler or Scale Units";
            }
        }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public override UInt32 FieldNumber
        { 
            get
            { 
                return _fieldNum;
            } 
        }
    }
}
