/*
 * Describes field 2 of record type 1, the version number, either as one four-digit string or as
 * separate two-digit major and minor parts. The 2011 classes fix the mnemonic VER, the mandatory
 * condition, field 2, record type 1 and leading-zero permission. The 2013 and major classes
 * inherit all of these and override only the expected value, and for the major part also the
 * content description. Every constraint getter builds a new object on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// Whole version number for 2011, checked as a single four-digit numeric string.
    /// </summary>
    public class Info_01_002_VER_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both the minimum and maximum length are 4, so "500" or "05000" fails the format
                // before the value is compared.
                return new CharacterConstraints(4, 4, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is String and the expected text is "0500", which starts with a
                // zero; this matches AllowLeadingZeros returning true below.
                return new ValueConstraints(eValueType.String, new Equals("0500", false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "VER";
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
                return "Version Number";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 2;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Leading zeros are allowed for this one field of this one record type.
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
    /// NIEM major version of the 2011 transaction: the two digits "05" of version 0500, checked
    /// like the minor part.
    /// </summary>
    public class Info_01_002_VER_Niem_Major_2011 : Info_01_002_VER_Niem_Minor_2011
    {
        /// <summary>
        /// Length, mnemonic, field 2 and record 1 all come from the minor class. This getter alone
        /// replaces the expected "00" with "05".
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Equals("05", false)); }
        }

        /// <summary>
        /// Overrides the minor class's label so that the two parts are reported separately.
        /// </summary>
        public override string ContentDescription
        {
            get { return "Version Number-Major"; }
        }
    }

    /// <summary>
    /// Minor part of the split version. The major part and the 2013 minor part derive from it and
    /// override its expected value.
    /// </summary>
    public class Info_01_002_VER_Niem_Minor_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly two numeric characters, which is half of the four-digit whole version.
                return new CharacterConstraints(2, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // For the 2011 version "0500", the minor part is the last two digits, "00".
                return new ValueConstraints(eValueType.String, new Equals("00", false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "VER";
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
                return "Version Number-Minor";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 2;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Leading zeros are allowed for this one field of this one record type.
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
    /// Whole version number for 2013. It inherits every property from the 2011 class and changes
    /// only the expected text.
    /// </summary>
    public class Info_01_002_VER_2013 : Info_01_002_VER_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Expects "0501" in place of "0500". The four-digit numeric format and
                // leading-zero permission are inherited.
                return new ValueConstraints(eValueType.String, new Equals("0501", false));
            }
        }
    }

    public class Info_01_002_VER_Niem_Minor_2013 : Info_01_002_VER_Niem_Minor_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Minor part for 2013: the last two digits of "0501".
                return new ValueConstraints(eValueType.String, new Equals("01", false));
            }
        }





    }

}
