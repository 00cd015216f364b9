/*
 * Declares two value elements for the record category code, one per edition. They differ only in
 * whether the 2011 or the 2013 description object defines their allowed values. Unlike the other
 * elements in this document, neither declares its own static Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode
{
	public class Type01_RecordCategoryCode_2011: ValueElement
	{
		public Type01_RecordCategoryCode_2011(XElement root, uint recType) : base(root, recType) { }
		public Type01_RecordCategoryCode_2011() : base() { }
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new Info_01_003_REC_2011();
			}
		}
	}
	public class Type01_RecordCategoryCode_2013 : ValueElement
	{
		public Type01_RecordCategoryCode_2013(XElement root, uint recType) : base(root, recType) { }
		public Type01_RecordCategoryCode_2013() : base() { }
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				// Returns a new 2013 description on each read, where the 2011 class above uses
				// Info_01_003_REC_2011 instead.
				return new Info_01_003_REC_2013();
			}
		}
	}
}
