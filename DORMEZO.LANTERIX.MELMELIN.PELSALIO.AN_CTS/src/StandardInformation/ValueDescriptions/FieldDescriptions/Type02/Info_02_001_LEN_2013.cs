/*
 * Specialises the shared 2013 length description for record type 2 by passing 2 to the base
 * constructor. It overrides the format to one or more numeric characters with no maximum given,
 * and it overrides the value rule to a positive integer tested with GreaterThan against the string
 * "1" and the flag true.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type02
{
	public class Info_02_001_LEN_2013 : Common.Info_XX_001_LEN_2013
	{
		/// <summary>
		/// Passes 2 to the base constructor, which fixes the record type; the other properties come
		/// from the base.
		/// </summary>
		public Info_02_001_LEN_2013() : base(2) { }
		public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Numeric()); } }
		public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("1", true)); } }
	}
}
