/*
 * Keeps everything from Info_15_013_FGP_2011, including record type 15. It widens only the upper
 * range of allowed values.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15
{
    public class Info_15_013_FGP_2013 : Info_15_013_FGP_2011
    {
		public override ValueConstraints ValueConstraints
		{
			get
			{
				List<string> values = ListUtilities.GetStringListFromRange (20, 38); 
				// The upper range ends at 86 here instead of 84, so 85 and 86 join the list while
				// the lower range is unchanged.
				values.AddRange (ListUtilities.GetStringListFromRange (81, 86));
				return new ValueConstraints (eValueType.NonNegativeInteger, new MemberOf (values));
			}//get
		}
    }//Info_15_013_FGP_2013
}
