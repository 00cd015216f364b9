/*
 * Supplies the validation settings for an optional free-text string field of record type 1. DVN
 * reports the same record type and field number, so the two descriptions differ only in mnemonic,
 * condition code and text.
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
	public class Info_01_013_DNM_2011 : ValueDescriptions
	{
		#region Overridden Properties

		public override CharacterConstraints CharFormat
		{
			get
			{
				// The second argument is null, while the fixed-size fields pass a number there;
				// the first bound is 1 and any AsciiPrintable character is accepted.
				return
					new CharacterConstraints(1, null,
						new AsciiPrintable());
			}
		}

		public override eCondition CondCode { get { return eCondition.Optional; } }

		public override string ContentDescription { get { return "Domain Name"; } }

		public override uint FieldNumber { get { return 013; } }

		public override string Mnemonic { get { return "DNM"; } }

		public override uint RecordType { get { return 01; } }

		public override ValueConstraints ValueConstraints
		{
			// The value is checked through Opaque, where the numeric resolution and time fields
			// use Complex.
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		#endregion Overridden Properties
	}
}
