/*
 * Describes the field 12 items of record type 12, the dental study and tooth imprint data: a
 * reference code (SRC), free text (SADT), a date (SDR) and its accuracy range (SDRR), plus a
 * record 12 cross reference in field 991 (T22C). SDR and SDRR each have a Niem subclass that
 * inherits everything except the constraints it overrides. No class holds state; every getter
 * rebuilds its answer when read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Same shape as MDRR in field 11: counts 2 and 9 over Alphanumeric_An2K13, a Complex value
    /// rule and a Dependent condition.
    /// </summary>
    public class Info_12_012_SDRR_2013 : ValueDescriptions
    {
		public override CharacterConstraints CharFormat {
			get {
				return new CharacterConstraints (2, 9, new Alphanumeric_An2K13 ());
			}
		}

		public override ValueConstraints ValueConstraints {
			get {
				return new ValueConstraints (eValueType.String, new Complex ());
			}
		}

        public override string Mnemonic
        {
            get
            {
                return "SDRR";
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
                return "Dental Study and Tooth Imprints - Date of Recording Estimated Accuracy Range";
            }
        }
        public override uint FieldNumber
        {
            get { return 12; }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
    }

    /// <summary>
    /// Overrides only CharFormat, raising the first count to 3 and setting the second to null; the
    /// Complex rule and all identifiers come from the base.
    /// </summary>
    public class Info_12_012_SDRR_Niem_2013 : Info_12_012_SDRR_2013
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
    /// Date for field 12: 8 Numeric characters by both counts and a Complex value rule, as MDR has
    /// for field 11.
    /// </summary>
    public class Info_12_012_SDR_2013 : ValueDescriptions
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
				return new ValueConstraints(eValueType.String, new Complex ());
			}
		}

        public override string Mnemonic
        {
            get
            {
                return "SDR";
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
                return "Dental Study and Tooth Imprints - Date of Recording";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 12; }
        }
    }

    /// <summary>
    /// Uses 10 fixed characters of digits and '-' in place of the base's 8 digits.
    /// </summary>
    public class Info_12_012_SDR_2013_Niem : Info_12_012_SDR_2013
    {
		public override CharacterConstraints CharFormat {
			get {
				return new CharacterConstraints (10, 10, new NumericSpecial (new byte[]{ (byte)'-' }));
			}
		}

		public override ValueConstraints ValueConstraints {
			get {
				// Repeats the base's Complex rule; since it is an override, edits to
				// Info_12_012_SDR_2013.ValueConstraints won't reach this class.
				return new ValueConstraints (eValueType.String, new Complex ());
			}
		}
    }
    
    public class Info_12_012_SRC_2013 : ValueDescriptions
    {
		public override CharacterConstraints CharFormat {
			get {
				// One Numeric character by both counts, matching the single-digit codes below.
				return new CharacterConstraints (1, 1, new Numeric ());
			}
		}

		public override ValueConstraints ValueConstraints {
			get {
				// Codes "1" to "4" are stored as strings with a PositiveInteger type; "0" is
				// absent here, unlike TICC's list, which starts at "0".
				return new ValueConstraints (eValueType.PositiveInteger,new MemberOf(new List<string>()
					{
						"1",
						"2",
						"3",
						"4",
					}                   , false));
			}
		}

        public override string Mnemonic
        {
            get
            {
                return "SRC";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // SRC and SADT are Mandatory, while SDR and SDRR are Dependent.
                return eCondition.Mandatory;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Dental Study and Tooth Imprints - Reference Code";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 12; }
        }
    }

    public class Info_12_012_SADT_2013 : ValueDescriptions
    {
		public override CharacterConstraints CharFormat {
			get {
				// Free text like TADT: a first count of 1, a null second count, Unicode characters
				// and an opaque string.
				return new CharacterConstraints (1, null, new Unicode ());
			}
		}

		public override ValueConstraints ValueConstraints {
			get {
				return new ValueConstraints (eValueType.String, new Opaque ());
			}
		}

        public override string Mnemonic
        {
            get
            {
                return "SADT";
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
                return "Dental Study and Tooth Imprints - Additional Descriptive Text";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 12; }
        }
    }

    /// <summary>
    /// Reports field 991, not 12, although it sits with the field 12 descriptions.
    /// </summary>
    public class Info_12_991_T22C_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The counts 1 and 2 fit the range below: "7" has one digit and the top value "99"
                // has two.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Bounds "0" and "99" are given as strings with a NonNegativeInteger type, so
                // raising the top past 99 would also need the second count in CharFormat raised to
                // 3.
                return new ValueConstraints(eValueType.NonNegativeInteger,new InclusiveRange("0","99", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "T22C";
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
                return "Type-22 Record Cross Reference";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 991; }
        }
    }


}
