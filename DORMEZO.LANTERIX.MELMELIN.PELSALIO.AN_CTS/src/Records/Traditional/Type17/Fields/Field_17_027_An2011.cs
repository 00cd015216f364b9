/*
 * Checks a dependent field whose first subfield holds a low and a high spectrum value. The copy
 * constructor sets the description, mnemonic, dependent condition and structure, then swaps items
 * 0 and 1 for dedicated item subclasses. Test repeats the swap, runs the base checks and records a
 * two-item all-mandatory count result. It tests the items only when ProperShape holds.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    [XmlInclude(typeof(InfoItem_17_027_HIG_An2011))]
    [XmlInclude(typeof(InfoItem_17_027_LOW_An2011))]
    public class Field_17_027_An2011: TaggedField
    {
        /// <summary>
        /// This parameterless form, used by XmlSerializer, leaves the properties unset and swaps no
        /// items.
        /// </summary>
        public Field_17_027_An2011()
            : base()
        {
        }
        public Field_17_027_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Specified Spectrum Values";
            this.Mnemonic = "SSV";
            this.CondCode = eCondition.Dependent;
            this.Structure = eFieldStructure.MutipleInformationItems;
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                //Field should have subfield 1, set of 2 informationItems
                return FieldLevelTester.ProperShapeInfoItems(this, 2);
            }
        }

        /// <summary>
        /// These items are rebuilt as dedicated subclasses from the originals, rather than wrapped
        /// with a value description. Index 0 becomes LOW and index 1 becomes HIG, and a position
        /// reported absent is left as it is.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subfield = SubFields[0];
            if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
            {
                subfield.InformationItems[0] = new InfoItem_17_027_LOW_An2011(subfield.InformationItems[0]);
            }

            if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
            {
                subfield.InformationItems[1] = new InfoItem_17_027_HIG_An2011(subfield.InformationItems[1]);
            }
        }

        public override void Test()
        {
            // Swapping first means base.Test and TestInfoItems run on the typed LOW and HIG items.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 2));

            if (!this.ProperShape)
            {
                return;
            }

            this.TestInfoItems();
        }
    }
}
