using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type08
{
    /// <summary>
    /// Describes field 8.003, a one-byte binary signature type that is mandatory and limited to a
    /// fixed set of values.
    /// </summary>
    public class Info_08_003_SIG_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both one, so the value is exactly one byte wide.
                return new CharacterConstraints((uint)1, (uint)1, new Binary());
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
                return "Signature Type";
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
                return "SIG";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 8;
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
                // Only 0 and 1 are accepted; any other byte value, such as 2, fails the membership
                // test.
                var valueTestList = new List<string> { "0", "1" };

                // The byte is read as an unsigned integer before the test, so the strings in the
                // list are matched against its decimal value.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Describes field 8.004, the signature representation type, stored as one mandatory binary
    /// byte.
    /// </summary>
    public class Info_08_004_SRT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints((uint)1, (uint)1, new Binary());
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
                return "Signature Representation Type";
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
                return "SRT";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 8;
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
                // This field allows three values, 0, 1 and 2, one more than the signature type
                // field.
                var valueTestList = new List<string> { "0", "1", "2" };

                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Describes field 8.005 with mnemonic ISR, a one-byte mandatory binary value.
    /// </summary>
    public class Info_08_005_ISR_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints((uint)1, (uint)1, new Binary());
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
                // The description text is the same as field 8.003, so reports for the two fields
                // can only be told apart by number or mnemonic.
                return "Signature Type";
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
                return "ISR";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 8;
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
                // Only 0 and 1 are valid, matching the test used for field 8.003.
                var valueTestList = new List<string> { "0", "1" };

                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger, new MemberOf(valueTestList));
            }
        }
    }

    /// <summary>
    /// Line-length field 8.006; the base class supplies the shared binary settings and receives
    /// record type 8 through the constructor.
    /// </summary>
    public class Info_08_006_HLL_2011 : AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_006_HLL_2011_Binary
    {
        /// <summary>
        /// The argument 8 sets the record type reported by the inherited members.
        /// </summary>
        public Info_08_006_HLL_2011()
            : base(8)
        {
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // These are two disjoint ranges, so 0 is valid, 1 to 9 are rejected and 10 to
                // 65535 are valid. For example, 5 fails while 10 passes.
                var rangeList = new List<ValueRange> 
                { 
                    new ValueRange(0, 0),
                    new ValueRange(10, 65535)
                };

                // The value passes if it falls in any one of the listed ranges.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfMultipleRanges(rangeList));
            }
        }
    }

    /// <summary>
    /// Line-length field 8.007, built on the shared binary base with record type 8, using the same
    /// ranges as 8.006.
    /// </summary>
    public class Info_08_007_VLL_2011 : AN_CTS.StandardInformation.FieldDescriptions.Common.Info_XX_007_VLL_2011_Binary
    {
        public Info_08_007_VLL_2011()
            : base(8)
        {
        }

        /// <summary>
        /// Gets the value used to check the validity of the content of the
        /// value.
        /// </summary>
        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // As in 8.006, 0 or any value from 10 to 65535 passes, so 1 to 9 fail.
                var rangeList = new List<ValueRange> 
                { 
                    new ValueRange(0, 0),
                    new ValueRange(10, 65535)
                };

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOfMultipleRanges(rangeList));
            }
        }
    }

    /// <summary>
    /// Describes field 8.008, the mandatory signature data, as binary content of one byte or more
    /// with no upper limit.
    /// </summary>
    public class Info_08_008_DATA_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the constraints on the characters of the value.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints((uint)1, null, new Binary());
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
                return "Signature Data";
            }
        }

        /// <summary>
        /// Gets the value indicating the number assigned to the field.
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Gets the value indicating the mnemonic used to reference the field.
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DATA";
            }
        }

        /// <summary>
        /// Gets the value indicating the Record Type associated with the field.
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 8;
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
                // Opaque content means only the length is checked and the bytes themselves are not
                // inspected.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
