/*
 * Wraps an item as a SubField with the Info_XX_998_GCM_2011 description and extends its tests with
 * a DMS check; Field_XX_998_An2011 uses it at position 9. Test looks up the item indices stored at
 * this subfield's place in ParentField, and TestDMS passes the items found at keys 0 and 1 to
 * xx998ConditionalDMS.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using SubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.SubField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems
{
    public class XX_998_GCM_2011 : SubField
    {
        public XX_998_GCM_2011()
        {
        }

        public XX_998_GCM_2011(IInformationItem item) : base(item, new Info_XX_998_GCM_2011(item.ParentRecordType))
        {
            
        }

        public override void Test()
        {
            base.Test();

            // ItemIndices is read from ParentField at ParentIRecordSubFieldIndex, the same
            // location TestDMS later fetches the items from.
            TestDMS(SubFieldUtilities.ItemIndices(ParentField, ParentIRecordSubFieldIndex));
        }

        public void TestDMS(SortedList<int, int> ParentField_xx998)
        {
            // Keys 0 and 1 share one branch. SortedList enumerates its keys in ascending order, so
            // when both keys are present, key 0 (lon_s_index) lands in loe_S before key 1.
            const int lon_s_index = 0;
            const int lat_s_index = 1;
            var loe_S = new List<Classes.Traditional.Tagged.InformationItem>();

            // Only the keys are used and the values are ignored. A missing key just leaves loe_S
            // shorter, so xx998ConditionalDMS may receive zero, one or two items.
            foreach (var index in ParentField_xx998)
            {
                switch (index.Key)
                {
                    case lat_s_index:
                    case lon_s_index:
                        loe_S.Add(
                                SubFieldUtilities.GetInformationItemAt <
                                    Classes.Traditional.Tagged.InformationItem>(
                                    ParentField, ParentIRecordSubFieldIndex, index.Key));
                        break;
                }

            }

            InformationItemLevelTester.xx998ConditionalDMS(loe_S);
        }
    }
}
