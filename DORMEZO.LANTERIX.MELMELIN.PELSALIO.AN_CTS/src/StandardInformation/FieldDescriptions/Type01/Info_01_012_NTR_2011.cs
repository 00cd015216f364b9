/*
 * Gives the validation settings for an optional record type 1 string field, overriding the
 * ValueDescriptions properties one by one. Its Niem subclass keeps all of these and overrides only
 * CharFormat, so a change made here carries into both classes.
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
	public class Info_01_012_NTR_2011 : ValueDescriptions
	{
		#region Overridden Properties

		public override bool AllowLeadingZeros
		{
			get { return true; }
		}

		/// <summary>
		/// A fresh CharacterConstraints is returned on every access, with bounds 5 and 5 and
		/// numeric characters plus the '.' byte.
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

		public override string ContentDescription { get { return "Nominal Resolution"; } }

		/// <summary>
		/// The literal 012 is decimal in C#, so the field number is 12.
		/// </summary>
		public override uint FieldNumber { get { return 012; } }

		public override string Mnemonic { get { return "NTR"; } }

		public override uint RecordType { get { return 01; } }

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Complex()); }
		}

		#endregion Overridden Properties
	}

	public class Info_01_012_NTR_Niem_2011 : Info_01_012_NTR_2011
	{
		#region Overridden Properties

		/// <summary>
		/// This differs from the base getter only in its first bound, 4 rather than 5.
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
