/*
 * Overrides only the value rule of Info_09_300_EVO_2011 with a non-negative integer range of "0"
 * to "50000". Every other member is inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	// 2013 Change: Max was changed from 10000 to 50000
	public class Info_09_300_EVO_2013 : Info_09_300_EVO_2011
	{
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// Kept identical to the EHO range; the two descriptions carry the same limit.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "50000", false, false));
			}
		}
	}
}
