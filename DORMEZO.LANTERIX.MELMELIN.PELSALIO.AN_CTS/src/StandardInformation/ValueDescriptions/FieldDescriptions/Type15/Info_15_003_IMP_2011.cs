/*
 * Sets record type 15 for the shared Info_XX_003_IMP_2011 description and replaces its allowed
 * values with a fixed list of four codes. All other members are inherited.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type15
{
	public class Info_15_003_IMP_2011 : Info_XX_003_IMP_2011
   	{
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// There are four explicit codes in two pairs, so neighbouring values such as 12 or
				// 27 are not in the list.
				List<string> values = new List<string>{"10", "11", "28", "29"};
                return new ValueConstraints (eValueType.PositiveInteger, new MemberOf (values));
			}//get
		}
		public override uint RecordType 
		{
			get { return 15; }
		}
    }//Info_15_003_IMP_2011
}
