using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// NMIN 2011 Tests
	/// </summary>
	public class Info_09_334_NMIN_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for NMIN
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 1, new Alphabetic ( )); } }

		/// <summary>
		/// Value must be "Y".
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.String, new Equals ("Y")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "NMIN"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.334
		/// </summary>
		public override string ContentDescription { get { return "EFS No Minutia Present"; } }

		/// <summary>
		/// Field 334 contains only this flag. It is Dependent and takes one alphabetic character,
		/// and the only accepted value is "Y", so any other letter such as "N" fails.
		/// </summary>
		public override uint FieldNumber { get { return 334; } }

		/// <summary>
		/// Record type 9; the flag sits between the ridge count subfields of 333 and the coordinate
		/// subfields of 335.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
