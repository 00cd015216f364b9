/*
 * Describes a string field whose value must be one of seven fixed codes, with the field number set
 * to 15 and the record type to 14. All other members come from Info_XX_YYY_FVC_2011.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_015_FVC_2013 : Info_XX_YYY_FVC_2011
   	{
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The type is String, so a code such as "FV1" is matched as text rather than read
				// as a number; a new list and constraint are built on each read.
				return new ValueConstraints(eValueType.String, new MemberOf(new List<string>{"NA", "FV1", "FV2", "FV3", "FV4", "TIP", "TPP"})); 
			}//get
		}

		public override uint FieldNumber
		{
			get { return 15; }	
		}

		public override uint RecordType 
		{
			get { return 14; }
		}
   	}//Info_14_015_FVC_2013
}
