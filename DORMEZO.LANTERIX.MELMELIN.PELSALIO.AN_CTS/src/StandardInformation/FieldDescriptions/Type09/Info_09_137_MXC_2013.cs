/*
 * Overrides only ValueConstraints of Info_09_137_MXC_2011. Mandatory status, the five-digit
 * Numeric format, field 137, mnemonic MXC and record type 9 all come from the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_137_MXC_2013 : Info_09_137_MXC_2011
	{
		#region Properties
		#region Abstract Property Implementation
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Compared with the base, the type changes from NonNegativeInteger to String, the
				// lower bound drops from "1" to "0", and the last flag becomes true.
				return new ValueConstraints(eValueType.String,
					new InclusiveRange("0", "99999", false, true));
			}
		}
		#endregion
		#endregion
	}
}
