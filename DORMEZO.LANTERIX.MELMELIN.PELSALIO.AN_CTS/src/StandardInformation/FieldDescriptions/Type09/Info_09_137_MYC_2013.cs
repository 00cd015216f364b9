/*
 * Overrides only ValueConstraints of Info_09_137_MYC_2011. Every other property, including the
 * Numeric character constraint, is inherited from it.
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
	public class Info_09_137_MYC_2013 : Info_09_137_MYC_2011
	{
		#region Properties
		#region Abstract Property Implementation
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// This has the same shape as Info_09_137_MXC_2013: the type becomes String, the
				// lower bound becomes "0" instead of "1", and the last flag is true.
				return new ValueConstraints(eValueType.String,
					new InclusiveRange("0", "99999", false, true));
			}
		}
		#endregion
		#endregion
	}
}
