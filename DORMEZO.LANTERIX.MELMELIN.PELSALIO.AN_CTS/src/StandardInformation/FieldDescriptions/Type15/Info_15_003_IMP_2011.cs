/*
 * Fixes the shared IMP field description to record type 15 and replaces its accepted values with
 * four string codes. Format, condition, label and field number come from the base class.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15
{
	public class Info_15_003_IMP_2011 : Info_XX_003_IMP_2011
		{
		public override uint RecordType
			{ get { return 15; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
		        // Only 10, 11, 28 and 29 are accepted; a new list is built on each read.
		        var vals = new List<string>{"10", "11", "28", "29"}; 
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			}
		}
	}
