/*
 * Specialises the shared length description for record type 2 by passing 2 to the base
 * constructor. It overrides only the format and value rules: one or more numeric characters with
 * no maximum given, read as a positive integer and tested with GreaterThan against 1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type02
{
	public class Info_02_001_LEN_2011 : Common.Info_XX_001_LEN_2011
	{
		/// <summary>
		/// The 2 passed to the base constructor fixes the record type, and the shared base handles
		/// all other properties.
		/// </summary>
		public Info_02_001_LEN_2011() : base(2) { }
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Numeric()); } }
		/// <summary>
		/// The threshold is given as the string "1" and is passed to GreaterThan along with true.
		/// </summary>
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true)); } }
	}
}
