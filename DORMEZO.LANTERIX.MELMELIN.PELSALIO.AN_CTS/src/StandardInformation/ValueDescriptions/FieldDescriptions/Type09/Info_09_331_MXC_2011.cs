using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MXC 2011 Tests
	/// </summary>
	public class Info_09_331_MXC_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MXC 
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1, ( uint?) 5, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.NonNegativeInteger, new InclusiveRange ("0", "99999")); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MXC"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Mandatory; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.331
		/// </summary>
		public override string ContentDescription { get { return "X Coordinate"; } }

		/// <summary>
		/// Field 331 is shared by MXC, MYC, MTY, MDU and MRU, so the number alone does not pick out
		/// this subfield; the Mnemonic does. MXC is Mandatory and takes 1 to 5 digits, which spans
		/// exactly 0 to 99999, so every all-digit value of allowed length also lies in the range.
		/// </summary>
		public override uint FieldNumber { get { return 331; } }

		/// <summary>
		/// Record type 9; together with field 331 this gives the 09.331 named in the content
		/// description.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
