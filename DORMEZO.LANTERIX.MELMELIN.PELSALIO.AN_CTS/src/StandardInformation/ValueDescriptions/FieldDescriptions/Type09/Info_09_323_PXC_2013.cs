/*
 * Overrides only the value rule of Info_09_323_PXC_2011 with an integer range from "-9999" to
 * "50000". Every other member is inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	//2013 Change: The maximum allowed value has changed from '10000' to'50000'
	public class Info_09_323_PXC_2013 : Info_09_323_PXC_2011
	{
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// eValueType.Integer rather than NonNegativeInteger goes with the negative lower
				// bound of -9999. Narrowing the type alone would conflict with the range.
				return new ValueConstraints(eValueType.Integer, new InclusiveRange("-9999", "50000", false, false));
			}
		}
	}
}
