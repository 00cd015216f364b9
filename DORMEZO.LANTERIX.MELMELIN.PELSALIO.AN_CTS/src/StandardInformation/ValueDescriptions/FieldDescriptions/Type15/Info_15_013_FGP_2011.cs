/*
 * Gives the record type 15 form of the shared Info_XX_013_FGP_2011 description. It fixes the
 * record type and replaces the allowed values with two joined ranges. Info_15_013_FGP_2013 derives
 * from this class and changes only the upper range.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15
{
    public class Info_15_013_FGP_2011 : Info_XX_013_FGP_2011
    {
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The ranges 20–38 and 81–84 are joined, so a value such as 50 lies between them
				// and is not in the list.
				List<string> values = ListUtilities.GetStringListFromRange (20, 38); 
				values.AddRange (ListUtilities.GetStringListFromRange (81, 84));
				// NonNegativeInteger is used here even though the lowest listed code is 20.
				return new ValueConstraints (eValueType.NonNegativeInteger, new MemberOf (values));
			}//get
		}

		public override uint RecordType 
		{
			get { return 15; }
		}
    }//Info_15_013_FGP_2011
}
