/*
 * Describes the format of fields 9 through 15 of record type 18 as a set of ValueDescriptions
 * subclasses. Each class overrides the same properties: CharFormat gives length bounds and a
 * character class, and ValueConstraints pairs a value type with a test such as a fixed list, a
 * lookup table, a range, Opaque or Complex. The other getters give the mnemonic, the condition
 * code, a readable label and the field and record numbers. Several classes report the same field
 * number (10 and 15) and differ only by mnemonic and constraints. No state is shared, no call
 * order matters, and every getter builds a fresh object on each read.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

using CC=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using VC=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
	//09
	public class Info_18_009_PCM_2011 : ValueDescriptions
	{
		#region Character formatting
        /// <summary>
        /// Accepts 1 to 2000 characters of the Unicode class. This is the widest length range in
        /// the file; the other free-text classes allow at most 255, 100 or 64.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				return new CC.CharacterConstraints(1, 2000, new Unicode());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// Pairs the String value type with an Opaque test instead of the list, table or
				// range that the numeric fields below use.
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
			}
		}
		#endregion
		public override string Mnemonic { get { return "PCM"; } }
        /// <summary>
        /// Optional, unlike SCT, STI, SCD, PSD, PTP and PRF, which all return Mandatory.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Pedigree Comment"; } }
		public override uint FieldNumber { get { return 9; } }
		public override uint RecordType { get { return 18; } }
	}

	//10
	public class Info_18_010_SCT_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Allows one or two numeric characters. For example "7" and "12" fit this format,
				// while "123" is one character too long.
				return new CC.CharacterConstraints(1, 2, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// The digits are typed as a non-negative integer and tested against the 2011
				// sample cellular type table. The two true flags are passed to MemberOfTable as
				// they stand.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.
                ValueConstraints(
                    eValueType.NonNegativeInteger,
						new MemberOfTable<uint>(
                            AnsiPelsalioTables2011.TableDnaSampleCellularTypes,
							true,
							true
						)
                );
			}
		}
		#endregion
		public override string Mnemonic { get { return "SCT"; } }
        /// <summary>
        /// Mandatory, whereas SMO, which also reports field 10, is optional.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Sample Cellular Type"; } }
		public override uint FieldNumber { get { return 10; } }
		public override uint RecordType { get { return 18; } }
	}

	//10
	public class Info_18_010_SMO_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Both bounds are 2, so exactly two alphabetic characters are required.
				return new CC.CharacterConstraints(2, 2, new Alphabetic());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// Only the three listed strings pass, and the false flag is handed to MemberOf
				// unchanged. With CharFormat fixing the length at two letters, "N" fails on
				// length, while "XX" fits the format but is not in the list.
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                        eValueType.String,
						new MemberOf(
						new List<String>
						{
							"NS",
							"WB",
							"BP"
						}, false
						));
			}
		}
		#endregion
		/// <summary>
		/// SMO and SCT both return field 10 of record 18. Only Mnemonic, the description and the
		/// constraints tell the two classes apart.
		/// </summary>
		public override string Mnemonic { get { return "SMO"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Sample Origin"; } }
		public override uint FieldNumber { get { return 10; } }
		public override uint RecordType { get { return 18; } }
	}

	//11
	public class Info_18_011_STI_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Exactly one numeric character.
				return new CC.CharacterConstraints(1, 1, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// InclusiveRange receives its bounds as the strings "0" and "4". A value of "3"
				// lies inside the range, while "7" fits the one-digit CharFormat but lies above
				// the upper bound.
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                        eValueType.NonNegativeInteger,
                        new InclusiveRange("0", "4", false, false)
                );
			}
		}
		#endregion
		public override string Mnemonic { get { return "STI"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Sample Typing Information"; } }
		public override uint FieldNumber { get { return 11; } }
		public override uint RecordType { get { return 18; } }
	}

	//12
	public class Info_18_012_SCM_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Accepts 1 to 255 characters of the Unicode class.
				return new CC.CharacterConstraints(1, 255, new Unicode());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
			}
		}
		#endregion
		public override string Mnemonic { get { return "SCM"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Sample Collection Method"; } }
		public override uint FieldNumber { get { return 12; } }
		public override uint RecordType { get { return 18; } }
	}

	//13
	public class Info_18_013_SCD_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// The single byte in hyphen is passed to NumericSpecial as its set of special
				// characters. The array is built again on every read of CharFormat.
				byte[] hyphen ={ 0x5a };

				// Using 15 as both bounds fixes the length at exactly 15 characters, so a value of
				// 14 or 16 characters fails no matter which characters it holds.
				return new CC.CharacterConstraints(15, 15, new NumericSpecial(hyphen));
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
                // Complex is the value test here, and the 15-character content is typed as a
                // string rather than as an integer.
                return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                    eValueType.String, new Complex());
			}
		}
		#endregion
		public override string Mnemonic { get { return "SCD"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Sample Collection Date"; } }
		public override uint FieldNumber { get { return 13; } }
		public override uint RecordType { get { return 18; } }
		/// <summary>
		/// Only this class and PSD override AllowLeadingZeros in this file, and both return true.
		/// </summary>
		public override bool AllowLeadingZeros { get { return true; } }
	}

	//14

	public class Info_18_014_PSD_2011 : ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Repeats the SCD character rule: 15 characters of digits plus the one special
				// byte.
				byte[] hyphen ={ 0x5a };

				return new CC.CharacterConstraints(15, 15, new NumericSpecial(hyphen));
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// Same String and Complex pairing as SCD, so both date fields are validated in the
				// same way.
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Complex());
			}
		}
		#endregion
		public override string Mnemonic { get { return "PSD"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Profile Storage Date"; } }
		public override uint FieldNumber { get { return 14; } }
		public override uint RecordType { get { return 18; } }
		/// <summary>
		/// Set to true, as in SCD. The other classes here keep the inherited value.
		/// </summary>
		public override bool AllowLeadingZeros { get { return true; } }
	}

	//15
	public class Info_18_015_PTP_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Exactly one numeric character.
				return new CC.CharacterConstraints(1, 1, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// Although the value is typed as a non-negative integer, membership is checked
				// against the strings "0" and "1". A value of "2" fits the one-digit format but
				// fails this list.
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(
                        eValueType.NonNegativeInteger,
						new MemberOf(
							new List<string>
							{
								"0",
								"1"
							}, false
							)
				);
			}
		}
		#endregion
		public override string Mnemonic { get { return "PTP"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Profile Type"; } }
		/// <summary>
		/// Five classes report field 15: PTP, RES, PRF, SUP and DPC. Of these, only PTP and PRF are
		/// mandatory.
		/// </summary>
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 18; } }
	}

	//15
	public class Info_18_015_RES_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// One or two numeric characters, as in SCT.
				return new CC.CharacterConstraints(1, 2, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// Tests the integer against the 2011 DNA result code table, with the same two true
				// flags as SCT.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.
                ValueConstraints.ValueConstraints(
                    eValueType.NonNegativeInteger,
						new MemberOfTable<uint>(
                            AnsiPelsalioTables2011.TableDnaResultCodes,
							true,
							true
						)
						
				);
			}
		}
		#endregion
		public override string Mnemonic { get { return "RES"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Result"; } }
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 18; } }
	}

	//15
	public class Info_18_015_PRF_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Accepts 1 to 64 characters of the Unicode class.
				return new CC.CharacterConstraints(1, 64, new Unicode());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{

			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
			}
		}
		#endregion
		public override string Mnemonic { get { return "PRF"; } }
        /// <summary>
        /// Mandatory, unlike RES, SUP and DPC, which share field 15.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Profile ID"; } }
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 18; } }
	}

	//15
	public class Info_18_015_SUP_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Accepts 1 to 100 characters of the Unicode class.
				return new CC.CharacterConstraints(1, 100, new Unicode());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{

			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
			}
		}
		#endregion
		public override string Mnemonic { get { return "SUP"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Supplemental Message"; } }
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 18; } }
	}

	//15
	public class Info_18_015_DPC_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Same constraints as SUP. The two classes differ only in mnemonic and
				// description.
				return new CC.CharacterConstraints(1, 100, new Unicode());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque());
			}
		}
		#endregion
		public override string Mnemonic { get { return "DPC"; } }
        /// <summary>
        /// Optional, like SUP, so this part of field 15 may be absent.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "DNA Profile Comment"; } }
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 18; } }
	}



}
