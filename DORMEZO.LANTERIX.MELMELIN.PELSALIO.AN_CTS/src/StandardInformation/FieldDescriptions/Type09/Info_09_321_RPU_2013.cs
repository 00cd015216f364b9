/*
 * Narrows the value rule inherited from Info_09_321_RPU_2011 to a non-negative integer within an
 * InclusiveRange of "0" to "999". Every other member is inherited unchanged.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	// In 2007: Changed application to non-negative integer from integer.
	public class Info_09_321_RPU_2013 : Info_09_321_RPU_2011
	{
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// Each read of this getter builds a new ValueConstraints and a new InclusiveRange,
				// so callers never share one instance.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "999", false, false));
			}
		}
	}
}
