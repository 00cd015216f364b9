using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MIB 2011 Tests
	/// </summary>
	public class Info_09_333_MIB_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MIB
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 4, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.PositiveInteger, new InclusiveRange ("1", "9999")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MIB"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.333
		/// </summary>
		public override string ContentDescription { get { return "Minutia Index B"; } }

		/// <summary>
		/// Same field and limits as MIA: Mandatory, 1 to 4 digits, 1 to 9999. A value of 0 or 0000
		/// fits the character format but fails the range, because numbering starts at 1.
		/// </summary>
		public override uint FieldNumber { get { return 333; } }

		/// <summary>
		/// Record type 9, shared by all field 333 subfields.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
