using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// ACX 2011 Tests
	/// </summary>
	public class Info_09_335_ACX_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for ACX 
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 5, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.NonNegativeInteger, new InclusiveRange ("0", "99999")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "ACX"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.335 
		/// </summary>
		public override string ContentDescription { get { return "X Coordinate Point A"; } }

		/// <summary>
		/// Field 335 groups the point A and point B coordinates. Each is Mandatory with 1 to 5
		/// digits and 0 to 99999, the same bounds as MXC and MYC in field 331, so all coordinate
		/// limits need to change together.
		/// </summary>
		public override uint FieldNumber { get { return 335; } }

		/// <summary>
		/// Record type 9; ACX pairs with ACY for point A.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
