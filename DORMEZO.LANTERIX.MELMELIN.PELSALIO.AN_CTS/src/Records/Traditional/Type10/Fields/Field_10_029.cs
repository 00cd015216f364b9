/*
 * Validates a tagged field made of 1 to 88 subfields, each holding four information items.
 * ProperShape enforces both counts. When it holds, RefineInfoItems, run from the constructor,
 * replaces every subfield's items in order with FPT, FPC, HCX and HCY wrappers. Test records the
 * subfield-count result, runs the per-subfield count check, and runs TestInfoItems only for a
 * proper shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(FPT))]
    [XmlInclude(typeof(FPC))]
    [XmlInclude(typeof(HCX))]
    [XmlInclude(typeof(HCY))]
    public class Field_10_029 : TaggedField
    {
        #region Constructors
		public Field_10_029() : base() { }
        public Field_10_029(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "2D Facial Feature Points";
            Mnemonic = "FFP";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        #endregion

        
        public override bool ProperShape
        {
            get
            {
                // For example, 0 or 89 subfields fail here before any item count is read, while 3
                // subfields of 4 items each pass.
                if (SubFields.Count < 1 || SubFields.Count > 88)
                    return false;
                int counts;
                foreach (var subField in SubFields)
                {
                    counts = subField.InformationItems.Count;
                    // A single subfield with other than exactly four items makes the whole field
                    // improper. That in turn stops RefineInfoItems from wrapping any subfield.
                    if (counts != 4)
                        return false;
                }
                return true;
            }
        }

        private void RefineInfoItems()
        {
             if (!ProperShape)
                 return;

             foreach (var subField in SubFields)
             {
                 subField.InformationItems[0] = new FPT(subField.InformationItems[0]);
                 subField.InformationItems[1] = new FPC(subField.InformationItems[1]);
                 subField.InformationItems[2] = new HCX(subField.InformationItems[2]);
                 subField.InformationItems[3] = new HCY(subField.InformationItems[3]);
             }
        }

        /// <summary>
        /// Test does not refine items itself, so wrapping comes only from the data constructor.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 88));

            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);

            if (!ProperShape)
                return;

            TestInfoItems();
        }        
    }
}
