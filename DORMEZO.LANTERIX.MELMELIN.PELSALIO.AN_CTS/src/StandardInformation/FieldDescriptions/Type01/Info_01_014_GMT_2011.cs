/*
 * Describes a dependent record type 1 string field of fixed size, built only from digits and the
 * letter Z. AllowLeadingZeros returns true, so leading zeros are allowed in the value.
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
	public class Info_01_014_GMT_2011 : ValueDescriptions
	{
		#region Overridden Properties

		public override bool AllowLeadingZeros
		{
			get { return true; }
		}

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Both bounds are 15, and NumericSpecial adds the byte 'Z' to the digits; a new
				// object is built on each read.
				return
					new CharacterConstraints(15, 15,
						new NumericSpecial(new[] { (byte)'Z' }));
			}
		}

		public override eCondition CondCode { get { return eCondition.Dependent; } }

		public override string ContentDescription { get { return "Greenwich Mean Time"; } }

		/// <summary>
		/// 014 is read as decimal, so the getter returns 14.
		/// </summary>
		public override uint FieldNumber { get { return 014; } }

		public override string Mnemonic { get { return "GMT"; } }

		public override uint RecordType { get { return 01; } }

		public override ValueConstraints ValueConstraints
		{
			// Like the resolution fields, this string value goes through the Complex test instead
			// of Opaque.
			get { return new ValueConstraints(eValueType.String, new Complex()); }
		}

		#endregion Overridden Properties
	}
}
