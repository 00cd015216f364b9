/*
 * Holds the record category code inside a content record summary as a value element whose valid
 * values come from Info_01_003_REC_2013. It declares no Info of its own; the parent summary
 * recognizes it through RecordCategoryCodeBase.Info.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode
{
    public class Type01_RecordCategoryCode_2013 : ValueElement
    {
        public Type01_RecordCategoryCode_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public Type01_RecordCategoryCode_2013()
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_003_REC_2013(); }
        }
    }
}
