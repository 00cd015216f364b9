/*
 * Models the lower eyelid boundary as one subfield of information items: a first item wrapped as
 * BYC with "P", then a count of coordinate pairs wrapped as NOP, then alternating horizontal and
 * vertical positions. RefineInfoItems replaces the generic items with these typed wrappers, first
 * in the constructor and again at the start of Test, and it does so only when ProperShape holds.
 * Test then runs the inherited checks and compares the pair count with the number of items
 * present. It tests each item only when the shape is proper.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(BYC))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(VPO))]
    public class Field_17_036 : TaggedField
    {
        #region Constructors

        public Field_17_036()
            : base() { }

        public Field_17_036(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Lower Eyelid Boundary";
            Mnemonic = "LEB";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion Constructors

        #region FieldTests

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItemsCountVaries(this, 6, true); }
        }

        private void RefineInfoItems()
        {
            // Items 0 and 1 are indexed directly, so retyping is skipped unless the shape check
            // passes.
            if (!ProperShape)
                return;

            SubField subField = SubFields[0];

            subField.InformationItems[0] = new BYC(subField.InformationItems[0], "P");
            subField.InformationItems[1] = new NOP(subField.InformationItems[1], 3, 99);

            // Even indexes from 2 become HPO and odd ones become VPO, so items 2 and 3 form the
            // first horizontal-vertical pair.
            for (int i = 2; i < subField.InformationItems.Count; i++)
                subField.InformationItems[i] = i % 2 != 0 ?
                    (InformationItem)new VPO(subField.InformationItems[i]) : new HPO(subField.InformationItems[i]);
        }

        public override void Test()
        {
            // Refined again here so the typed wrappers are in place before base.Test and
            // TestInfoItems run.
            RefineInfoItems();

            base.Test();

            InfoItemCount();

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        public void InfoItemCount()
        {
            SubField subField = SubFieldUtilities.GetSingleSubField(this);
            InformationItem item = SubFieldUtilities.GetInformationItemAt(subField, 1);

            // A missing or empty pair count adds no result here.
            if (item == null || Library.ByteUtilities.IsNullOrEmpty(item.Data))
                return;

            uint nPairs;
            if (!Library.Ascii.ToNumber(item.Data, out nPairs))
            {
                Results.Add(new Result(eLevel.Field, "17.036-InfoItemCount", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Failed,
                    String.Format("NOP Value Present ({0}) Is Not A Positive Integer", Library.Ascii.ToString(item.Data))));
                return;
            }

            int total = subField.InformationItems.Count;
            int nInfoItems = SubFieldUtilities.CountInfoItemsPresent(subField);

            // Fails when fewer items are present than exist, or when the count does not fit. For
            // example, NOP "3" needs 2 + 2 * 3 = 8 items, and all of them must be present.
            DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult result = (total != nInfoItems) || (nInfoItems != (2 + 2 * nPairs)) ?
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Failed : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Succeeded;

            string message = String.Format("{0} Equals 2 + 2 * number of pairs ({1})",
                (total > nInfoItems) ? total : nInfoItems, nPairs);

            Results.Add(new Result(eLevel.Field, "17.036-InfoItemCount", result, message));
        }

        #endregion FieldTests
    }
}
