using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Collections.Generic;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes field 9.003, impression type, as one or two digits whose value must appear in the
    /// impression type table.
    /// </summary>
    public class Info_09_003_IMP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two numeric characters, so codes such as "3" or "29" fit, while a
                // three-digit code fails the character check before the table test is reached.
                return new CharacterConstraints((uint)1, (uint)2, new Numeric());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Impression Type";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "IMP";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is STRING, but the table is keyed by unsigned integers, so the
                // table test is responsible for matching the text against those keys.
                return new ValueConstraints(eValueType.String, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFrictionRidgeImpressionTypes));
            }
        }
    }

    /// <summary>
    /// Describes field 9.004, the minutiae format, which must be a single letter.
    /// </summary>
    public class Info_09_004_FMT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one alphabetic character is allowed, so a two-letter value fails the
                // length check.
                return new CharacterConstraints((uint)1, (uint)1, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Minutiae format";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "FMT";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only "U" and "S" are accepted. The matching is string-based, so any other
                // letter, and possibly a different case, is rejected.
                var valueTestList = new List<string> { "U", "S" };

                return new ValueConstraints(eValueType.String, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Describes the first subfield of 9.005, which shares field number 5 with OFR2 and OFR3; these
    /// are told apart only by mnemonic.
    /// </summary>
    public class Info_09_005_OFR1_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Free text of one or more Unicode characters with no upper length limit.
                return new CharacterConstraints((uint)1, null, new Unicode());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                // The embedded escaped quotes are part of the returned text and will show in any
                // output.
                return "\"originator's designation\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                // The quotes are part of the mnemonic text, so a lookup by the bare name OFR1
                // would not match.
                return "\"OFR1\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is a string, but the test is opaque, so any text that meets the
                // character rule is accepted.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }

    /// <summary>
    /// Describes the second subfield of 9.005, a mandatory single-letter code.
    /// </summary>
    public class Info_09_005_OFR2_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints((uint)1, (uint)1, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "\"minutiae read method\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "\"OFR2\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The allowed codes are "A", "U", "E" and "M", and the one-letter length rule is
                // checked separately.
                var valueTestList = new List<string> { "A", "U", "E", "M" };

                return new ValueConstraints(eValueType.String, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Describes the third subfield of 9.005. It is optional, but when present it must be exactly
    /// two characters long.
    /// </summary>
    public class Info_09_005_OFR3_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both two, so one-character or three-character values
                // fail.
                return new CharacterConstraints((uint)2, (uint)2, new Unicode());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "\"originator's equipment identifier\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "\"OFR3\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }

    /// <summary>
    /// Describes field 9.006, the finger position, as one or two digits that must appear in either
    /// of two tables.
    /// </summary>
    public class Info_09_006_FGP_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two digits at most, so any table entry of 100 or more could never pass the
                // character check.
                return new CharacterConstraints((uint)1, (uint)2, new Numeric());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Finger position";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "FGP";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is accepted if it appears in either Table12 or Table35; the order of
                // the tables does not change whether a value passes.
                var tableList = new List<Library_AN.Tables.Table<uint>> { AnsiPelsalioTables2007.Table12, AnsiPelsalioTables2007.Table35 };

                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTables<uint>(tableList));
            }
        }
    }

    /// <summary>
    /// Describes the first subfield of 9.007, the classification code source, as a single mandatory
    /// letter.
    /// </summary>
    public class Info_09_007_FPC1_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints((uint)1, (uint)1, new Alphabetic());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "\"classification code source\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "\"FPC1\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only "T" or "U" is accepted.
                var valueTestList = new List<string> { "T", "U" };

                return new ValueConstraints(eValueType.String, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Describes the second subfield of 9.007; it shares field number 7 with FPC1 and is told apart
    /// only by mnemonic.
    /// </summary>
    public class Info_09_007_FPC2_2007 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Free Unicode text of at least one character with no upper limit, so an empty
                // classification code is rejected.
                return new CharacterConstraints((uint)1, null, new Unicode());
            }
        }

        /// <summary>
        /// Gets the value indicating whether the field is mandatory or optional.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets the value indicating the description of the contents of the
        /// value.
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "\"classification code\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "\"FPC2\"";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The content is not checked against any list, so whether it fits the source named
                // in FPC1 is not tested here.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }
}
