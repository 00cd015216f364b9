/*
 * Replaces only the allowed-value rule of Info_14_013_FGP_2011, and every other member is
 * inherited unchanged. The getter builds the list from a low range, two single codes and a high
 * range, then wraps it in a MemberOf test.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_013_FGP_2013 : Info_14_013_FGP_2011
   	{
		public override ValueConstraints ValueConstraints
		{
			get
			{
				List<string> values = ListUtilities.GetStringListFromRange (0, 19); 
		  		// 33 and 36 are added singly between the two ranges, so a value such as 35 falls
		  		// in neither range and is not in the list.
		  		values.Add ("33");
				values.Add ("36");
				values.AddRange (ListUtilities.GetStringListFromRange (40, 54)); 

				// The value type is non-negative, which admits the 0 at the start of the list.
				return new ValueConstraints (eValueType.NonNegativeInteger, new MemberOf (values));
			}//get
		}
   	}//Info_14_013_FGP_2013
}
