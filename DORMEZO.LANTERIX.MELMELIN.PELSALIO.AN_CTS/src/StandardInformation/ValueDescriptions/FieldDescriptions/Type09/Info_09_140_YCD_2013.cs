/*
 * Overrides only the value rule of Info_09_140_YCD_2011, giving a non-negative integer range from
 * "0" to "99999". Every other member is inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	// Change from 2007-25: constraints changed from InclusiveRange("00", "99999", false, true) to InclusiveRange("0", "99999", false, true)
	public class Info_09_140_YCD_2013 : Info_09_140_YCD_2011
	{
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// Matches the XCD range exactly, including the trailing true flag.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, true));
			}
		}
	}
}
