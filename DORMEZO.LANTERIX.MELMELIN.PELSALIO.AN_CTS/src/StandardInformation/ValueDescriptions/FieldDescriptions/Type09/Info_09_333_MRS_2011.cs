using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.FileItems.RecordDataClasses;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.PlainText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09 {
	/// <summary>
	/// MRS 2011 Tests
	/// </summary>
	public class Info_09_333_MRS_2011:ValueDescriptions {

		#region ValueDescription Base Abstract Class Implementation
		/// <summary>
		/// Character Format Requirements for MRS
		/// </summary>
		public override CharacterConstraints.CharacterConstraints CharFormat { get { return new CharacterConstraints.CharacterConstraints (1,  (uint?) 1, new Numeric ( )); } }

		/// <summary>
		/// Non Numeric Character will produce an invalid result, thus data constraints need to be checked before character format constraints can be tested for validity.
		/// </summary>
		public override ValueConstraints.ValueConstraints ValueConstraints { get { return new ValueConstraints.ValueConstraints (eValueType.NonNegativeInteger, new MemberOf (new List<string> { "0", "1" })); } }

		/// <summary>
		/// Mnemonic is field Name
		/// </summary>
		public override string Mnemonic { get { return "MRS"; } }

		/// <summary>
		/// Condition Code
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Optional; } }

		/// <summary>
		/// Content Description. Base definition fo the "content" of the Type09 record 09.333
		/// </summary>
		public override string ContentDescription { get { return "Residual"; } }

		/// <summary>
		/// Optional single digit limited to "0" or "1" by MemberOf. The allowed values are listed
		/// rather than given as a range, so a new value must be added to that list, not to a bound.
		/// </summary>
		public override uint FieldNumber { get { return 333; } }

		/// <summary>
		/// Record type 9, matching the other field 333 subfields.
		/// </summary>
		public override uint RecordType { get { return 9; } }
		#endregion
	}
}
