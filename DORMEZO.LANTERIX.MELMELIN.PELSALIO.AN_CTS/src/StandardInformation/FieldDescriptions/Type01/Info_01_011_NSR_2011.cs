/*
 * Describes one optional string field of record type 1 for the ValueDescriptions base, fixing its
 * characters, bounds and condition code. The Niem subclass inherits every property and replaces
 * only CharFormat, so edits to the base also reach the Niem variant.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	public class Info_01_011_NSR_2011 : ValueDescriptions
	{
		#region Overridden Properties

		public override bool AllowLeadingZeros
		{
			get { return true; }
		}

		/// <summary>
		/// Each read builds a new constraint object with 5 and 5 as bounds and a NumericSpecial set
		/// that also admits '.', written as a byte array.
		/// </summary>
		public override CharacterConstraints CharFormat
		{
			get
			{
				return
					new CharacterConstraints(5, 5,
						new NumericSpecial(new[] { (byte)'.' }));
			}
		}

		public override eCondition CondCode { get { return eCondition.Optional; } }

		public override string ContentDescription { get { return "Native Scanning Resolution"; } }

		/// <summary>
		/// 011 is a decimal literal in C#, so this returns 11, not an octal value.
		/// </summary>
		public override uint FieldNumber { get { return 011; } }

		public override string Mnemonic { get { return "NSR"; } }

		public override uint RecordType { get { return 01; } }

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Complex()); }
		}

		#endregion Overridden Properties
	}

	public class Info_01_011_NSR_Niem_2011 : Info_01_011_NSR_2011
	{
		#region Overridden Properties

		/// <summary>
		/// Only the first argument differs from the base, 4 instead of 5; the second bound and the
		/// '.' allowance stay the same.
		/// </summary>
		public override CharacterConstraints CharFormat
		{
			get
			{
				return
					new CharacterConstraints(4, 5,
						new NumericSpecial(new[] { (byte)'.' }));
			}
		}
		#endregion Overridden Properties
	}
}
