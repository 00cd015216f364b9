/*
 * Overrides only the value rule of Info_09_138_NRC_2011 with a non-negative integer range of "0"
 * to "99". Every other member is inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	public class Info_09_138_NRC_2013 : Info_09_138_NRC_2011
	{
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// Both flags are false here, unlike the MXC and MYC ranges, which end with true.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
			}
		}
	}
}
