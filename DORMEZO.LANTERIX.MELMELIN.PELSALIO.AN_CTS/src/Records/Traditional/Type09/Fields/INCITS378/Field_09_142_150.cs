/*
 * Checks a reserved field: Test adds one result from the generic reserved-field tester with a
 * fixed message, and the constructors leave everything else to the Reserved base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
	public class Field_09_142_150 : Reserved
	{
		public Field_09_142_150()
		{
		}

		public Field_09_142_150(TaggedField baseField) : base(baseField)
		{
		}

		public override void Test()
		{
			Results.Add(TraditionalCts.GenericTester.Reserved(
				"This field is reserved for data that may be defined in future versions of INCITS 378."
			));
		}
	}

}
