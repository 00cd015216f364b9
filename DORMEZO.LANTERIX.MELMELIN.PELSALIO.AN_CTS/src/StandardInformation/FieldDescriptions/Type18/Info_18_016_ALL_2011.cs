using eValueType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

using CC=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using VC=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
	//16
	public class Info_18_016_ALL_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Length 1 matches the listed values 0 and 1.
				return new CC.CharacterConstraints(1, 1, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                        eValueType.NonNegativeInteger ,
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
		public override string Mnemonic { get { return "ALL"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Allele Indicator"; } }
		public override uint FieldNumber { get { return 16; } }
		public override uint RecordType { get { return 18; } }
	}

	//16
	public class Info_18_016_DLR_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Up to 3 digits allows values as high as 999, but the range stops at 200. So
				// "250" fits the character rule and still fails the range, and "0" fails both the
				// range and PositiveInteger.
				return new CC.CharacterConstraints(1, 3, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				// The range bounds are given as strings and read as a PositiveInteger. Both 1 and
				// 200 are themselves allowed.
				return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                    eValueType.PositiveInteger,
						new InclusiveRange("1", "200", false, false)
				);
			}
		}
		#endregion
		public override string Mnemonic { get { return "DLR"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "DNA Locus Reference"; } }
		public override uint FieldNumber { get { return 16; } }
		public override uint RecordType { get { return 18; } }
	}

	//16
	public class Info_18_016_DST_2011: ValueDescriptions
	{
		#region Character formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
		{
			get
			{
				// Length 1 matches the listed values 0, 1 and 2. A two-digit code would fail the
				// length rule even if it were added to the list.
				return new CC.CharacterConstraints(1, 1, new Numeric());
			}
		}
		#endregion
		#region Value formatting
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
		{
			get
			{
				return
					new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                        eValueType.NonNegativeInteger,
						new MemberOf(
						new List<string>
						{
							"0",
							"1",
							"2"
						}, false
						)
				);
			}
		}
		#endregion
		/// <summary>
		/// DST, DLR and ALL all report field number 16, and all three are Mandatory. The mnemonic
		/// separates them.
		/// </summary>
		public override string Mnemonic { get { return "DST"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "DNA STR Type"; } }
		public override uint FieldNumber { get { return 16; } }
		public override uint RecordType { get { return 18; } }
	}
}
