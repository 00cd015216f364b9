/*
 * Models the Type-17 lower eyelid boundary as one subfield of typed information items: a leading
 * item, a pair count, then alternating coordinate items. RefineInfoItems replaces the generic
 * items in place with these types. Test runs the refinement again, then the base checks, then
 * compares the item count with the declared pair count.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer handle the derived item types that
    /// RefineInfoItems puts into the list.
    /// </summary>
    [XmlInclude(typeof(VPO))]
    [XmlInclude(typeof(BYC))]
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(NOP))]
    public class Field_17_036:Field
    {
        public Field_17_036()
        {
        }

        public Field_17_036(Field baseField)
            : base(baseField)
        {
            Name = "Lower Eyelid Boundary";
            Abbreviation = "LEB";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItemsCountVaries(this, 6); }
        }

        /// <summary>
        /// Returns early when the shape test fails. The indexing into SubFields[0] and its first
        /// two items below relies on that test having passed.
        /// </summary>
        private void RefineInfoItems()
        {
            if (ProperShape==false)
            {
                return;
            }

            var firstSubField = SubFields[0];

            firstSubField.InformationItems[0] = new BYC(firstSubField.InformationItems[0],"P");
            firstSubField.InformationItems[1] = new NOP(firstSubField.InformationItems[1], 3, 99);
            // From index 2 on, even positions become HPO and odd ones VPO, so indices 2, 3, 4 and
            // 5 give HPO, VPO, HPO and VPO.
            for (var  o= 2; o < firstSubField.InformationItems.Count; o++)
            {
                firstSubField.InformationItems[o] = o%2 != 0
                    ? (InformationItem) new VPO(firstSubField.InformationItems[o])
                    : new HPO(firstSubField.InformationItems[o]);
            }

            
        }


        public override void Test()
        {
            // Refining here also covers objects built with the parameterless constructor, which
            // never calls RefineInfoItems.
            RefineInfoItems();
            base.Test();
            InfoItemCount();
            if (ProperShape == false)
            {
                return;
            }
            TestInfoItems();
        }

        private void InfoItemCount()
        {
            var firstSubField = SubFieldUtilities.GetSingleSubField(this);
            var byteCountInfoItem = SubFieldUtilities.GetInformationItemAt(firstSubField, 1);
            // No result is added when the count item is missing or empty.
            if (byteCountInfoItem == null || ByteUtilities.IsNullOrEmpty(byteCountInfoItem.Data))
            {
                return;
            }
            var byteCountRaw = Ascii.ToNumber(byteCountInfoItem.Data);
            var countDecl = firstSubField.InformationItems.Count;
            var count =SubFieldUtilities.CountInfoItemsPresent(firstSubField);
            // With a declared pair count of 3, Ok requires both the declared and the present item
            // counts to be 8 (2 + 2*3). Any mismatch gives an Error.
            eResult value = countDecl == count && count == 2 + 2*byteCountRaw ? eResult.Ok : eResult.Error;
            // The message reports the larger of the two counts.
            var comment = string.Format("{0} Equals 2 + 2 * number of pairs ({1})", countDecl > count ? countDecl : count, byteCountRaw);
            Results.Add(new Result(eLevel.L1, "17.036-InfoItemCount", value, comment));
        }

        

        
    }
}
