namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System.Collections.Generic;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    public class Info_09_362_CCF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly 7 letters, the length of "COMPLEX", the one value the next test accepts.
                // Changing the word means changing both numbers here.
                return new CharacterConstraints(7, 7, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // There is a single allowed value, so the flag either holds this word or, since
                // the item is optional, is left out.
                return new ValueConstraints(eValueType.String, new Equals("COMPLEX", false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "CCF";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Complex Comparison Flag";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    public class Info_09_362_CZZ_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At 200 characters, this is the longest limit among the items of field 362.
                return new CharacterConstraints(1, 200, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "CZZ";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike the examiner and date items.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Comment";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    public class Info_09_362_DTG_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly 15 characters, drawn from digits plus the letter 'Z'. No other letters
                // or separators pass the character check.
                return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { (byte) 'Z' }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Complex is used here rather than a range or list of values.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "DTG";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like the examiner names and affiliation, so every field 362 entry
                // carries this item.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Date and Time (GMT)";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
