using System;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    [XmlInclude(typeof(VPO))]
    [XmlInclude(typeof(BYC))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    public class Field_10_015 : Field
    {
        #region Constructors

        public Field_10_015() { }
        public Field_10_015(Field baseField)
            : base(baseField)
        {
            Name = "Face Image Path Coordinates in Full Image";
            Abbreviation = "FPFI";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }
        #endregion

        #region Properties

        public override bool ProperShape
        {
            // The item count is not fixed, because it grows with the number of boundary points.
            get { return FieldLevelTests.ProperShapeInfoItemsCountVaries(this, 6, true); }
        }

        #endregion

        #region Methods

        private void RefineInfoItems()
        {
            if (this.ProperShape == false) { return; }

            SubField subField = this.SubFields[0];
            subField.InformationItems[0] = new BYC(subField.InformationItems[0], "P");
            // Item 1 becomes NOP, with 3 and 99 passed as its arguments; its value drives the
            // count check below.
            subField.InformationItems[1] = new NOP(subField.InformationItems[1], 3, 99);

            // From index 2 items alternate: even indices become HPO and odd ones VPO. With 3
            // points, indices 2 to 7 are HPO, VPO, HPO, VPO, HPO, VPO.
            for (int i = 2; i < subField.InformationItems.Count; i++)
            {
                subField.InformationItems[i] =
                    (i % 2 != 0) ? new VPO(subField.InformationItems[i]) : (InformationItem)new HPO(subField.InformationItems[i]);
            }
        }

        public override void Test()
        {
            // Typing again here covers fields built by the parameterless constructor, which never
            // types the items.
            RefineInfoItems();
            base.Test();
            InfoItemCount();

            if (this.ProperShape == false) { return; }
            this.TestInfoItems();
        }
        private void InfoItemCount()
        {
            SubField subfield = this.GetSingleSubField();
            InformationItem item = subfield.GetInformationItemAt(1);

            // No count result is added when item 1 is missing or empty.
            if (item == null || item.Data.IsNullOrEmpty()) { return; }

            // Example: item 1 of "3" expects 2 + 2 * 3 = 8 items, and both the total and the
            // present count must equal 8.
            uint numPoints = Ascii.ToNumber(item.Data);
            int actualCount1 = subfield.InformationItems.Count;
            int actualCount2 = subfield.CountInfoItemsPresent();
            eResult result = (actualCount1 == actualCount2 && actualCount2 == 2 + 2 * numPoints) ? eResult.Ok : eResult.Error;
            // The message shows the larger of the two counts, so missing items do not hide extra
            // ones.
            string message = string.Format("{0} Equals 2 + 2 * number of pairs ({1})",(actualCount1 > actualCount2) ? actualCount1 : actualCount2,numPoints);
            Results.Add(new Result(eLevel.L1, "10.015-InfoItemCount", result, message));

        }
        #endregion
    }
}
