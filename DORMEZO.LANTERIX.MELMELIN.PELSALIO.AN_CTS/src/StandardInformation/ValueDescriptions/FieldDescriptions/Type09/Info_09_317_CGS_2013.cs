using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
	// 2013 Change: The condition code of this field has changed from 'Prohibited' to 'Optional'.
	public class Info_09_317_CGS_2013 : Info_09_317_CGS_2011
	{
		/// <summary>
		/// The condition is the only member overridden; everything else is inherited.
		/// </summary>
		override public eCondition CondCode { get { return eCondition.Optional; } }

	}
}
