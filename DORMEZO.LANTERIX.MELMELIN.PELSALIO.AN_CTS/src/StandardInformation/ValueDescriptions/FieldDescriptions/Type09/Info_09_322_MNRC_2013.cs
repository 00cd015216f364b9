using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	/* 2007-25 Change: changed from allowing a decimal point and digits from -3.14 to 3.14 to 
	 * exclude decimal points and be in range from 0 to 99, inclusive.
	 */
	public class Info_09_322_MNRC_2013 : Info_09_322_MNRC_2011
	{
		/// <summary>
		/// Only the value rule is replaced; length, character set and condition come from the 2011
		/// class.
		/// </summary>
		override public ValueConstraints ValueConstraints
		{
			get
			{
				// Both flags are false, so this matches field 138 exactly.
				return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
			}
		}
	}
}
