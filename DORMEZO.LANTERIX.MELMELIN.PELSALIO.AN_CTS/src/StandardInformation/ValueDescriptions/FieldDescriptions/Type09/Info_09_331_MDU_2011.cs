using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MDU 2011 Tests
	/// </summary>
	public class Info_09_331_MDU_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MDU
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 3, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.NonNegativeInteger, new InclusiveRange ("0", "180")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MDU"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Optional; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.331
		/// </summary>
		public override string ContentDescription { get { return "Minutiae Direction of Uncertainty"; } }

		/// <summary>
		/// Shares field 331 with the position and type subfields but, unlike MXC, MYC and MTY, is
		/// Optional. The length allows up to 3 digits (999) while the range stops at 180, so a
		/// value like 181 or 500 passes the character format and fails only the value test.
		/// </summary>
		public override uint FieldNumber { get { return 331; } }

		/// <summary>
		/// Record type 9; with field 331 it places this subfield in the same group as the minutia
		/// coordinates.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
