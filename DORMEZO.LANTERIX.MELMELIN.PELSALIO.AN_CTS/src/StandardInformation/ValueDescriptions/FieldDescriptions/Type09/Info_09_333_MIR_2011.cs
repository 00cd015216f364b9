using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MIR 2011 Tests
	/// </summary>
	public class Info_09_333_MIR_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MIR
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 2, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.NonNegativeInteger, new InclusiveRange ("0", "99")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MIR"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.333
		/// </summary>
		public override string ContentDescription { get { return "Ridge Count"; } }

		/// <summary>
		/// Mandatory in field 333. Up to 2 digits with a range of 0 to 99, so a ridge count of zero
		/// passes, and 100 fails the 2-character length limit as well as the range.
		/// </summary>
		public override uint FieldNumber { get { return 333; } }

		/// <summary>
		/// Record type 9; with field 333 this is not unique, so the Mnemonic MIR identifies the
		/// subfield.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
