/*
 * Describes a set of record fields as fixed metadata. Each class subclasses ValueDescriptions and
 * overrides getters that return constants: a field number, a mnemonic, a description, a condition
 * code, a character format (minimum length, maximum length, character class) and value constraints
 * (a value type plus one test: a range, a table lookup, a literal list or an opaque check). Each
 * instance stores only its record type, set by the constructor and read back through RecordType.
 * CharFormat and ValueConstraints build a new object on every read. Two 2013 classes inherit from
 * their 2011 counterparts and swap only the lookup table behind ValueConstraints.
 */
using CharacterTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    /// <summary>
    /// Field 10 is optional, holds one to five digits and must fall between 1 and 99999. The
    /// five-character limit matches the five digits of the upper bound, so the two constraints
    /// agree at the top end.
    /// </summary>
    public class Info_XX_010_TVPS_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        /// <summary>
        /// Holds the record type passed to the constructor. No code here changes it afterwards, so
        /// an instance built with the parameterless constructor reports 0 for its whole life.
        /// </summary>
        private uint recType;

        #endregion


        /// <summary>
        /// Leaves recType at the uint default of 0. Pass a record type to the other constructor
        /// when RecordType matters.
        /// </summary>
        public Info_XX_010_TVPS_2011() { }
        public Info_XX_010_TVPS_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        /// <summary>
        /// Returns a new CharacterConstraints object on every read. Callers that compare results by
        /// reference get a different object each time.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Transmitted Vertical Pixel Scale"; }
        }
        public override uint FieldNumber
        {
            get { return 10; }
        }
        public override string Mnemonic
        {
            get { return "TVPS"; }
        }
        /// <summary>
        /// Forwards to the private RecType property, so the reported value is the one fixed at
        /// construction.
        /// </summary>
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Range bounds are passed as strings. They are paired with PositiveInteger, so the
            // value is typed as a positive integer and then checked against 1..99999 inclusive.
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.InclusiveRange("1", "99999")); }
        }

        /// <summary>
        /// Marks the record-type accessor for XmlSerializer to skip. Being private, it is not
        /// serialized either way.
        /// </summary>
        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 11 is mandatory: a three-to-five-character alphanumeric code whose value must appear
    /// in the 2011 compression code table.
    /// </summary>
    public class Info_XX_011_CGA_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion



        public Info_XX_011_CGA_2011() { }
        public Info_XX_011_CGA_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members

        public override CharacterConstraints CharFormat
        {
            get
            {
                // The three-character minimum rejects one- or two-character codes before the table
                // lookup is reached.
                return new CharacterConstraints(3, 5, new CharacterTypes.Alphanumeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Compression Algorithm"; }
        }
		public override uint FieldNumber
        {
            get { return 11; }
        }
        public override string Mnemonic
        {
            get { return "CGA"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
				// Uses the string-typed table test, so the field value is matched as text against
				// the 2011 compression codes.
				return new ValueConstraints(eValueType.String, new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableCompressionCodes));
			}
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }

        #endregion
    }
    /// <summary>
    /// Field 12 is mandatory: one or two digits with a value from 8 to 99. Example: "7" meets the
    /// one-to-two-digit length but fails the range. "8" and "99" pass both checks, and "100" is
    /// already too long.
    /// </summary>
    public class Info_XX_012_BPX_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion



        public Info_XX_012_BPX_2011() { }
        public Info_XX_012_BPX_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Bits Per Pixel"; }
        }
        public override uint FieldNumber
        {
            get { return 12; }
        }
        public override string Mnemonic
        {
            get { return "BPX"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            // The lower bound of 8 is stricter than the length rule, which would accept any single
            // digit.
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.InclusiveRange("8", "99")); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }

        #endregion
    }
    /// <summary>
    /// Field 13 is optional and holds a finger position code of one or two digits.
    /// </summary>
    public class Info_XX_013_FGP_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion


        public Info_XX_013_FGP_2011() { }
        public Info_XX_013_FGP_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Friction Ridge Generalized Position"; }
        }
        public override uint FieldNumber
        {
            get { return 13; }
        }
        public override string Mnemonic
        {
            get { return "FGP"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            // The value is typed NonNegativeInteger, so zero is not rejected by type. It must also
            // be a member of the uint-typed 2011 finger position table.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2011.TableFingerPositionCodes)); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 16 carries the same format and 1..99999 range as field 10. Its condition code is
    /// Reserved rather than Optional.
    /// </summary>
    public class Info_XX_016_SHPS_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion




        public Info_XX_016_SHPS_2011() { }
        public Info_XX_016_SHPS_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            // Reserved is the condition code here, unlike the Optional code on field 10, even
            // though the format and range match.
            get { return eCondition.Reserved; }
        }
        public override string ContentDescription
        {
            get { return "Scanned Horizontal Pixel Scale"; }
        }
        public override uint FieldNumber
        {
            get { return 16; }
        }
        public override string Mnemonic
        {
            get { return "SHPS"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.InclusiveRange("1", "99999")); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 17 mirrors field 16 for the vertical scale: Reserved, one to five digits, 1..99999.
    /// </summary>
    public class Info_XX_017_SVPS_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion


        public Info_XX_017_SVPS_2011() { }
        public Info_XX_017_SVPS_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }
        public override string ContentDescription
        {
            get { return "Scanned Vertical Pixel Scale"; }
        }
        public override uint FieldNumber
        {
            get { return 17; }
        }
        public override string Mnemonic
        {
            get { return "SVPS"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.InclusiveRange("1", "99999")); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 18 is optional and holds exactly two alphabetic characters taken from the 2011
    /// amputation/bandage code table. Its RecType is protected so the 2013 subclass can reuse it.
    /// </summary>
    public class Info_XX_018_ABC_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion



        public Info_XX_018_ABC_2011() { }
        public Info_XX_018_ABC_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both 2, so the code must be exactly two letters.
                return new CharacterConstraints(2, 2, new CharacterTypes.Alphabetic());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Amputated or Bandaged Code"; }
        }
        public override uint FieldNumber
        {
            get { return 18; }
        }
        public override string Mnemonic
        {
            get { return "ABC"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String,
				new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableAmputationBandagedFingerprintingCodes)); }
        }

        /// <summary>
        /// Protected, unlike most classes here, so that Info_XX_018_ABC_2013 inherits access to the
        /// stored record type.
        /// </summary>
        [XmlIgnore]
        protected uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Inherits field number, mnemonic, format and condition from the 2011 version. It replaces
    /// only the lookup table, pointing it at the 2013 tables.
    /// </summary>
    public class Info_XX_018_ABC_2013 : Info_XX_018_ABC_2011
    {
        public Info_XX_018_ABC_2013() { }
        /// <summary>
        /// Chains to the base constructor, which stores the record type in the inherited recType
        /// field.
        /// </summary>
        public Info_XX_018_ABC_2013(uint recordType) : base (recordType) { }

        #region IValue Members

        /// <summary>
        /// Same String type and membership test as the base class, but the allowed codes come from
        /// AnsiPelsalioTables2013 instead of the 2011 table.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String,
                    new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2013.TableAmputationBandagedFingerprintingCodes));
            }
        }

        #endregion
    }
    /// <summary>
    /// Field 20 is a Reserved free-text comment of 1 to 126 Unicode characters.
    /// </summary>
    public class Info_XX_020_COM_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion


        public Info_XX_020_COM_2011() { }
        public Info_XX_020_COM_2011(uint recordType) { this.RecType = recordType; }


        #region IValue Members


        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unicode is the broadest character class used in this file, and 126 is the
                // largest maximum length.
                return new CharacterConstraints(1, 126, new CharacterTypes.Unicode());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }
        public override string ContentDescription
        {
            get { return "Comment"; }
        }
        public override uint FieldNumber
        {
            get { return 20; }
        }
        public override string Mnemonic
        {
            get { return "COM"; }
        }
        public override uint RecordType
        {
            get
            {
                return RecType;
            }
        }
        public override ValueConstraints ValueConstraints
        {
            // Uses ValueTests.Opaque rather than a range or table, so the value rule adds no list
            // of allowed values. Only the character format constrains the content.
            get { return new ValueConstraints(eValueType.String, new ValueTests.Opaque()); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 24 is optional and, like field 13, holds a one-or-two-digit finger position code
    /// checked against the 2011 table. RecType is protected so the 2013 subclass can set it.
    /// </summary>
    public class Info_XX_024_FRMP_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion


        public Info_XX_024_FRMP_2011() { }
        public Info_XX_024_FRMP_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2, new CharacterTypes.Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Friction Ridge Metric Position"; }
        }
        public override uint FieldNumber
        {
            get { return 24; }
        }
        public override string Mnemonic
        {
            get { return "FRMP"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger, new ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2011.TableFingerPositionCodes));
            }
        }

        /// <summary>
        /// Protected so Info_XX_024_FRMP_2013 can assign the record type directly in its own
        /// constructor.
        /// </summary>
        [XmlIgnore]
        protected uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Keeps all 2011 metadata and swaps only the finger position table for the 2013 one.
    /// </summary>
    public class Info_XX_024_FRMP_2013 : Info_XX_024_FRMP_2011
    {
        public Info_XX_024_FRMP_2013() { }
        /// <summary>
        /// Does not chain to the base constructor with the record type. The base parameterless
        /// constructor runs first and leaves recType at 0, then this body assigns the inherited
        /// protected RecType. The result matches chaining.
        /// </summary>
        public Info_XX_024_FRMP_2013(uint recordType) { this.RecType = recordType; }

        #region IValue Members

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is still typed NonNegativeInteger and tested by uint table membership,
                // now against AnsiPelsalioTables2013.
                return new ValueConstraints(eValueType.NonNegativeInteger, new ValueTests.MemberOfTable<uint>(AnsiPelsalioTables2013.TableFingerPositionCodes));
            }
        }

        #endregion
    }
    /// <summary>
    /// Field 30 is Reserved: a seven-to-ten-letter alphabetic word that must be in the 2011 device
    /// monitoring mode table.
    /// </summary>
    public class Info_XX_030_DMM_2011 : ValueDescriptions
    {
        #region Fields to support IValue interface

        private uint recType;

        #endregion

        public Info_XX_030_DMM_2011() { }
        public Info_XX_030_DMM_2011(uint recordType) { this.RecType = recordType; }



        #region IValue Members

        public override CharacterConstraints CharFormat
        {
            get
            {
				// Alphabetic only, so digits or punctuation fail the character check before the
				// table lookup.
				return new CharacterConstraints(7, 10, new CharacterTypes.Alphabetic());
			}
        }
        public override eCondition CondCode
        {
            get { return eCondition.Reserved; }
        }
        public override string ContentDescription
        {
            get { return "Device Monitoring Mode"; }
        }
        public override uint FieldNumber
        {
            get { return 30; }
        }
        public override string Mnemonic
        {
            get { return "DMM"; }
        }
        public override uint RecordType
        {
            get { return RecType; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String,
					new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableDeviceMonitoringMode));
			}
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }


        #endregion
    }
    /// <summary>
    /// Field 46 is mandatory and holds one digit, either "1" or "2".
    /// </summary>
    public class Info_XX_046_SBCC_2013 : ValueDescriptions
    {
        private uint recType;

        #region .ctor
        public Info_XX_046_SBCC_2013() { }
        public Info_XX_046_SBCC_2013(uint recordType) { this.RecType = recordType; }
        #endregion

        #region IValue Members
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new CharacterTypes.Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Subject Body Class Code"; }
        }

        public override uint FieldNumber
        {
            get { return 46; }
        }

        public override string Mnemonic
        {
            get { return "SBCC"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
        {
            // A literal list of allowed values is built on every read instead of a table. A value
            // such as "3" passes the one-digit format but fails this membership test.
            get { return new ValueConstraints(eValueType.PositiveInteger,
                new ValueTests.MemberOf(new List<string>() { "1", "2" })); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }
        #endregion
    }
    /// <summary>
    /// Also reports field number 46 and the same one-digit "1" or "2" rule as SBCC. Its mnemonic
    /// and description differ.
    /// </summary>
    public class Info_XX_046_SBSC_2013 : ValueDescriptions
    {
        private uint recType;

        #region .ctor
        public Info_XX_046_SBSC_2013() { }
        public Info_XX_046_SBSC_2013(uint recordType) { this.RecType = recordType; }
        #endregion

        #region IValue Members
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new CharacterTypes.Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Subject Body Status Code"; }
        }

        public override uint FieldNumber
        {
            // Same field number as Info_XX_046_SBCC_2013. Code that looks up descriptors by field
            // number alone gets two matches for 46.
            get { return 46; }
        }

        public override string Mnemonic
        {
            get { return "SBSC"; }
        }

        public override uint RecordType
        {
            get { return RecType; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Allowed values are "1" and "2" as strings, typed as PositiveInteger. Any change must
            // keep this list consistent with the one-character format.
            get { return new ValueConstraints(eValueType.PositiveInteger,
                new ValueTests.MemberOf(new List<string>() { "1", "2" })); }
        }

        [XmlIgnore]
        private uint RecType
        {
            get { return recType; }
            set { recType = value; }
        }
        #endregion
    }
}
