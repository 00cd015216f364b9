/*
 * Fixes field 24 to record type 14 on top of the shared FRMP description, whose format, condition,
 * label and field number come from the base class. Only the record type and the accepted codes are
 * set here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	public class Info_14_024_FRMP_2011 : Info_XX_024_FRMP_2011
		{
		public override uint RecordType
			{ get { return 14; } }
		public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
			{
			get
				{ 
				// The list is the helper's range for 1 and 10 and is built again on each read.
				System.Collections.Generic.List<string> vals = ListUtilities.GetStringListFromRange(1, 10);
			  // AddRange with a two-element array has the same effect as two Add calls: 16 and 17
			  // join the codes.
			  vals.AddRange(new[] { "16", "17" });
				return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new MemberOf(vals, false)); 
				} 
			}
		}
	}
