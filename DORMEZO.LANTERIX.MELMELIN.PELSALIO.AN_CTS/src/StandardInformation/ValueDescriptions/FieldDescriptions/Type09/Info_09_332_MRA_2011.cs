using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MRA 2011 Tests
	/// </summary>
	public class Info_09_332_MRA_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MRA 
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (5, ( uint?) 8, new Alphanumeric ( )); } }

		/// <summary>
		/// Value must be one of the EFS minutia ridge count algorithm codes.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.String, new MemberOfTable<string> (AnsiPelsalioTables2011.TableEfsCodesForMinutiaRidgeCountAlgorithms, true, true)); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MRA"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.332
		/// </summary>
		public override string ContentDescription { get { return "EFS Minutiae Ridge Count Algorithm"; } }

		/// <summary>
		/// Field 332 holds only this subfield. It is Dependent rather than Mandatory or Optional.
		/// The length is 5 to 8 alphanumeric characters, and the value must also be a member of the
		/// EFS ridge count algorithm table, so a well-formed code that is not in that table still
		/// fails.
		/// </summary>
		public override uint FieldNumber { get { return 332; } }

		/// <summary>
		/// Record type 9; 09.332 sits between the minutia subfields of 331 and the ridge count
		/// subfields of 333.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
