/*
 * Checks a field described as iris pupil boundary, held in one subfield: item 0 is a BYC, item 1 a
 * NOP holding a count of pairs, and the items after those alternate between HPO and VPO.
 * RefineInfoItems retypes the items only when ProperShape holds. Test reruns it, applies the base
 * checks, checks that the item count agrees with NOP, and tests each typed item only when the
 * field is well shaped.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(BYC))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(VPO))]
    public class Field_17_033 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_17_033()
        {
        }

        public Field_17_033(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Iris Pupil Boundary";
            Mnemonic = "IPB";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Public

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItemsCountVaries(this, 6, true); }
        }

        #endregion

        #region Helper Methods

        private void RefineInfoItems()
        {
            if (!ProperShape) {
                return;
            }

            SubField sf = SubFields[0];
            sf.InformationItems[0] = new BYC(sf.InformationItems[0]);
            sf.InformationItems[1] = new NOP(sf.InformationItems[1],2,99);
            for (int i = 2; i < sf.InformationItems.Count; i++)
            {
                // Even indexes become HPO and odd ones VPO, so six items run BYC, NOP, HPO, VPO,
                // HPO, VPO; the cast gives both branches of the conditional a common type.
                sf.InformationItems[i] = i%2 == 1 ? (InformationItem)new VPO(sf.InformationItems[i]): new HPO(sf.InformationItems[i]);
            }
        }

        #endregion

        #region Test

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            InfoItemCount();

            if (!ProperShape) {
                return;
            }

            TestInfoItems();
        }
        
        public void InfoItemCount()
        {
            SubField sf = SubFieldUtilities.GetSingleSubField(this);
            InformationItem nopItem = SubFieldUtilities.GetInformationItemAt(sf, 1);
            if (nopItem == null || nopItem.Data.IsNullOrEmpty())
            {
                return; // only report NOP has value issues
            }
            uint nopValue;
            // NOP text that is not a number is reported once here, and no count comparison is made
            // for it.
            if(!Ascii.ToNumber(nopItem.Data, out nopValue))
            {
                Results.Add(new Result(eLevel.SubField, "17.033-InfoItemCount", eResult.NOT_OK, string.Format("NOP Value Present ({0}) Is Not A Positive Integer", Ascii.ToString(nopItem.Data))));
            }
            else
            {
                int actual = sf.InformationItems.Count;
                int calculated = SubFieldUtilities.CountInfoItemsPresent(sf);
                // All three must agree: the raw item count, the count of items present, and 2 + 2
                // * NOP. With NOP = 3 both counts must be 8; eight listed items with only seven
                // present fail.
                eResult res = actual == calculated && calculated == 2 + 2*nopValue ? eResult.OK : eResult.NOT_OK;
                // The message shows the larger of the two counts, so an item that is listed but
                // not present still counts in the reported number.
                string msg = string.Format("{0} Equals 2 + 2 * number of pairs ({1})", actual > calculated ? actual : calculated, nopValue);
                Results.Add(new Result(eLevel.SubField, "17.033-InfoItemCount", res, msg));
            }
        }
        #endregion
    }
}
