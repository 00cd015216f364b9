/*
 * Describes the field 11 items of record type 12: a mandatory code list (MARC), a date (MDR) and
 * that date's accuracy range (MDRR), each with a Niem subclass. A Niem subclass inherits mnemonic,
 * condition, description and numbers from its base and overrides only constraint properties. The
 * constraint getters keep no state and build new objects on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_011_MARC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus '.' and '|' are allowed, with a first count of 3 and a null second
                // count; '|' appears here and is also passed to ListMemberOfTable in
                // ValueConstraints, so the two places must change together.
                return new CharacterConstraints(3, null, new NumericSpecial((new byte[]{(byte)'.',(byte)'|'})));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Entries are looked up in AnsiAda_1058.ListOfSection10Codes, the table the Niem
                // variant also uses, so editing that table changes both.
                return new ValueConstraints(eValueType.String, new ListMemberOfTable<string>(AnsiAda_1058.ListOfSection10Codes, '|', true));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "MARC";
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
                return "Mouth Data - ADA Reference Code List";
            }
        }
        public override uint FieldNumber
        {
            get { return 11; }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
    }


    /// <summary>
    /// Keeps MARC's mnemonic, Mandatory condition and numbers but narrows the format to counts 3
    /// and 30, with '.' as the only extra character and '|' left out.
    /// </summary>
    public class Info_12_011_MARC_Niem_2013 : Info_12_011_MARC_2013
    {
		public override CharacterConstraints CharFormat {
			get {
				return new CharacterConstraints (3, 30, new NumericSpecial (new byte[]{ (byte)'.' }));
			}
		}

		public override ValueConstraints ValueConstraints
		{
			get {
				// Uses MemberOfTable on the same table instead of ListMemberOfTable, with no '|'
				// argument, in step with a format that leaves out '|'.
				return new ValueConstraints (eValueType.String, new MemberOfTable<string> (AnsiAda_1058.ListOfSection10Codes, true, true));
			}
		}
    }

    /// <summary>
    /// Accuracy range for the field 11 date: counts 2 and 9 over Alphanumeric_An2K13 characters, a
    /// Complex value rule and a Dependent condition.
    /// </summary>
    public class Info_12_011_MDRR_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(2, 9, new Alphanumeric_An2K13());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "MDRR";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Mouth Data - Date of Recording Estimated Accuracy Range";
            }
        }
        public override uint FieldNumber
        {
            get { return 11; }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
    }

    /// <summary>
    /// Replaces only CharFormat, changing the counts to 3 and null, so the base's Complex rule and
    /// identifiers carry over unchanged.
    /// </summary>
    public class Info_12_011_MDRR_Niem_2013 : Info_12_011_MDRR_2013
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				return new CharacterConstraints(3, null, new Alphanumeric_An2K13());
			}
		}
    }

    /// <summary>
    /// Field 11 date: 8 Numeric characters by both counts, checked by a Complex value rule.
    /// </summary>
    public class Info_12_011_MDR_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "MDR";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Mouth Data - Date of Recording";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 11; }
        }
    }

    /// <summary>
    /// Switches to 10 fixed characters drawn from digits and '-', two more than the base's 8.
    /// </summary>
    public class Info_12_011_MDR_2013_Niem : Info_12_011_MDR_2013
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				return new CharacterConstraints (10, 10, new NumericSpecial (new byte[]{ (byte)'-' }));
			}
		}

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Returns the same Complex rule as the base, but because it is an override, a
				// later change to Info_12_011_MDR_2013.ValueConstraints will not reach this class.
				return new ValueConstraints (eValueType.String, new Complex ());
			}
		}
    }
}
