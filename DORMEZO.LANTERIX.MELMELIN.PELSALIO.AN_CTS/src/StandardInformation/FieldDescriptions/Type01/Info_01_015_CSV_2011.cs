/*
 * Describes the optional version item of record type 1, field 15, as one to sixteen printable
 * ASCII characters with the Opaque value test. Its format matches the CSN description exactly, and
 * each getter builds new constraint objects on every read.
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
	public class Info_01_015_CSV_2011 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 16, new AsciiPrintable()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

		public override string Mnemonic { get { return "CSV"; } }
		/// <summary>
		/// Optional, whereas the CSI and CSN items that share field 15 are both mandatory.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Optional; } }
		public override string ContentDescription { get { return "Character Encoding Set Version"; } }
		/// <summary>
		/// Three descriptions report field 15 in record type 1, so any lookup keyed only on field
		/// and record number would find more than one; the mnemonic separates them.
		/// </summary>
		public override uint FieldNumber { get { return 15; } }
		public override uint RecordType { get { return 1; } }
	}
}
