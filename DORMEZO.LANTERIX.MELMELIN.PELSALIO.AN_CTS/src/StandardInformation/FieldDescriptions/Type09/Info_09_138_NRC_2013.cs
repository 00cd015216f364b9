/*
 * Replaces only the value constraint of Info_09_138_NRC_2011 and keeps all its other properties.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_138_NRC_2013 : Info_09_138_NRC_2011
	{
		#region Properties
		#region Abstract Property Implementation
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The type becomes String and the lower bound "0" instead of "1", while the upper
				// bound "99" and both flags stay the same.
				return new ValueConstraints(eValueType.String,
					new InclusiveRange("0", "99", false, false));
			}
		}
		#endregion
		#endregion
	}
}
