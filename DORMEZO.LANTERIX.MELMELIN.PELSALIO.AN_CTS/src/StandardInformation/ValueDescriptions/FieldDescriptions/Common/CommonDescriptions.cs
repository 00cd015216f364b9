/*
 * Defines field descriptions shared by many record types. Each class reports a character format, a
 * value constraint, a mnemonic, a condition, a description, a field number and a record type
 * through ValueDescriptions overrides. The record type is passed to the constructor, and for field
 * 5 so are the mnemonic and description, so one class can serve any record. The parameterless
 * constructors leave these at their defaults. The Y and 2013 length subclasses replace only the
 * format or the value test and inherit everything else.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// Type-01 value description
    /// </summary>
    public class Info_XX_001_Niem_2011 : ValueDescriptions
    {
        /// <summary>
        /// Record type given to the constructor. It feeds both RecordType and the expected value of
        /// field 1.
        /// </summary>
        [XmlIgnore]
        private uint RecType { get; set; }

        /// <summary>
        /// Type-01 value description ctor
        /// </summary>
        public Info_XX_001_Niem_2011(uint recordType)
        {
            RecType = recordType;
        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Accepts one or two numeric characters, which covers record types 1 through 99
                // written without padding.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The stored record type becomes the expected text. For example, recordType 14
                // gives "14", and the invariant culture keeps the digits free of culture-specific
                // formatting.
                return new ValueConstraints(eValueType.PositiveInteger, new Equals(RecType.ToString(CultureInfo.InvariantCulture), false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Field 1 reports the shared NoMnemonic constant rather than a mnemonic of its
                // own.
                return SharedConstants.NoMnemonic;
            }
        }

        public override uint RecordType
        {
            get
            {
                return RecType;
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Record Category Code";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 1;
            }
        }
    }

    /// <summary>
    /// Type-05 value description
    /// </summary>
    public class Info_XX_005_2011 : ValueDescriptions
    {
        /// <summary>
        /// Description, mnemonic and record type are set only by the three-argument constructor and
        /// cannot change afterwards.
        /// </summary>
        private readonly string _description;
        private readonly string _mnem;
        private readonly uint _recType;


        /// <summary>
        /// Leaves _mnem and _description null and _recType 0, so Mnemonic and ContentDescription
        /// return null and RecordType returns 0.
        /// </summary>
        public Info_XX_005_2011()
        {

        }

        /// <summary>
        /// Type-05 value description
        /// </summary>
        public Info_XX_005_2011(uint recordType, string mnem, string desc)
        {
            _recType = recordType;
            _mnem = mnem;
            _description = desc;
        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly eight numeric characters.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is String, and the checking is handed to Complex rather than to a
                // fixed comparison.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Returns whatever mnemonic the caller passed in, so the same class can describe
                // field 5 under different mnemonics.
                return _mnem;
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return _description;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        public override uint RecordType
        {
            get
            {
                // Record type given to the constructor, or 0 after the parameterless one.
                return _recType;
            }
        }

        public override bool AllowLeadingZeros
        {
            get
            {
                // Leading zeros are permitted, which an eight-digit numeric field needs whenever
                // its first digit is zero.
                return true;
            }
        }


    }

    /// <summary>
    /// Type-05 value description
    /// </summary>
    public class Info_XX_005_Niem_2011 : ValueDescriptions
    {
        /// <summary>
        /// Set only by the three-argument constructor. The parameterless constructor leaves them
        /// null and 0.
        /// </summary>
        private readonly string _desc;
        private readonly string _mnem;
        private readonly uint _recType;


        public Info_XX_005_Niem_2011()
        {

        }

        /// <summary>
        /// Type-05 value description
        /// </summary>
        public Info_XX_005_Niem_2011(uint recordType, string mnem, string desc)
        {
            _recType = recordType;
            _mnem = mnem;
            _desc = desc;
        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Ten characters long, drawn from digits plus the single extra byte value 45 that
                // is passed to NumericSpecial; this differs from the eight digits used by
                // Info_XX_005_2011.
                return new CharacterConstraints(10, 10, new NumericSpecial(new byte[] { 45 }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // As in Info_XX_005_2011, the value test is handed to Complex.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return _mnem;
            }
        }

        public override uint RecordType
        {
            get
            {
                return _recType;
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return _desc;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Leading zeros are allowed, as in Info_XX_005_2011.
        /// </summary>
        public override bool AllowLeadingZeros
        {
            get
            {
                return true;
            }
        }


    }




    /// <summary>
    /// Type-05 value description for the Y segment.  It is a 4 digit number.
    /// </summary>
    public class Info_XX_005_Y_Niem_2011 : Info_XX_005_Niem_2011
    {


        /// <summary>
        /// Parameterless constructor that runs the base one, leaving the mnemonic and description
        /// null and the record type 0.
        /// </summary>
        public Info_XX_005_Y_Niem_2011()
        {

        }

        /// <summary>
        /// Type-05 value description
        /// </summary>
        public Info_XX_005_Y_Niem_2011(uint recordType, string mnem, string desc) : base(recordType, mnem, desc)
        {

        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Replaces the ten-character format with exactly four digits. The value test,
                // mnemonic, record type, condition and field number 5 are inherited from
                // Info_XX_005_Niem_2011.
                return new CharacterConstraints(4, 4, new Numeric());
            }
        }

       
    }






    /// <summary>
    /// Type-01 value description
    /// </summary>
    public class Info_XX_001_LEN_2013 : Info_XX_001_LEN_2011
    {
       
        /// <summary>
        /// Type-01 value description ctor
        /// </summary>
        public Info_XX_001_LEN_2013()
        {
            
        }

        /// <summary>
        /// Type-01 value description ctor
        /// </summary>
        public Info_XX_001_LEN_2013(uint recordType) : base(recordType)
        {
            
        }




        /// <summary>
        /// Widens the length from the base class's format to four through eight numeric characters.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(4, 8, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range 1000 to 99999999 runs from the smallest four-digit number to the
                // largest eight-digit one, so it matches the character limits. For example, "999"
                // fails on both length and range.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1000", "99999999", false, false));
            }
        }
    }




    /// <summary>
    /// Type-992 value description
    /// </summary>
    public class Info_XX_992_T2C_2013 : ValueDescriptions
    {
        /// <summary>
        /// Record type given to the constructor. The parameterless constructor leaves it 0, and
        /// RecordType then returns 0.
        /// </summary>
        [XmlIgnore]
        private uint RecType { get; set; }

        public Info_XX_992_T2C_2013()
        {

        }

        /// <summary>
        /// Type-992 value description
        /// </summary>
        public Info_XX_992_T2C_2013(uint recordType)
        {
            RecType = recordType;
        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two numeric characters.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A non-negative integer from 0 to 99, which is every value that one or two digits
                // can hold.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "T2C";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike the mandatory fields above, so the record may leave it out.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Type-2 Record Cross Reference";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field number 992, with the mnemonic T2C.
                return 992;
            }
        }

        public override uint RecordType
        {
            get
            {
                return RecType;
            }
        }

        

    }


    /// <summary>
    /// Type-993 value description
    /// </summary>
    public class Info_XX_993_SAN_2011 : ValueDescriptions
    {
        /// <summary>
        /// Record type given to the constructor, or 0 after the parameterless one.
        /// </summary>
        [XmlIgnore]
        private uint RecType { get; set; }

        public Info_XX_993_SAN_2011()
        {

        }

        /// <summary>
        /// Type-993 value description
        /// </summary>
        public Info_XX_993_SAN_2011(uint recordType)
        {
            RecType = recordType;
        }


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Between 1 and 125 Unicode characters, the only non-numeric format in these
                // descriptions.
                return new CharacterConstraints(1, 125, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is String, and the check is handed to Opaque.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "SAN";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory: every record built with this description must carry field 993.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Source Agency Name";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 993;
            }
        }

        public override uint RecordType
        {
            get
            {
                return RecType;
            }
        }

    }

}
