/*
 * Gives the first subfield's three information items their value descriptions, then checks the
 * field. The copy constructor sets the description, mnemonic, optional condition and structure,
 * then wraps items 0, 1 and 2. Test repeats that wrapping and runs the base checks. It then
 * records a three-item all-mandatory count result and runs the per-item tests only when
 * ProperShape holds.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// XmlInclude names the three description types placed inside the items, so XmlSerializer can
    /// write and read them through base-typed references.
    /// </summary>
    [XmlInclude(typeof(Info_17_016_IST_2011))]
    [XmlInclude(typeof(Info_17_016_IHO_2011))]
    [XmlInclude(typeof(Info_17_016_IVO_2011))]
    public class Field_17_016_An2011: TaggedField
    {
        /// <summary>
        /// XmlSerializer needs this parameterless form. It sets no descriptive properties and wraps
        /// no items; Test does the wrapping later.
        /// </summary>
        public Field_17_016_An2011()
            : base()
        {
        }
        public Field_17_016_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Image Property Code";
            this.Mnemonic = "IPC";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.MutipleInformationItems;
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                //Field should have subfield 1, set of 3 informationItems
                return FieldLevelTester.ProperShapeInfoItems(this, 3);
            }
        }

        /// <summary>
        /// Position decides the description: index 0 gets IHO, 1 gets IVO and 2 gets IST. An item
        /// at a position the helper reports as absent keeps its plain form.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField subfield = SubFields[0];
            if (SubFieldUtilities.InfoItemTagPresent(subfield, 0))
            {
                subfield.InformationItems[0] = new InformationItem(subfield.InformationItems[0], new Info_17_016_IHO_2011());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subfield, 1))
            {
                subfield.InformationItems[1] = new InformationItem(subfield.InformationItems[1], new Info_17_016_IVO_2011());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subfield, 2))
            {
                subfield.InformationItems[2] = new InformationItem(subfield.InformationItems[2], new Info_17_016_IST_2011());
            }
        }

        public override void Test()
        {
            // Wrapping first means the items are typed before base.Test and TestInfoItems run,
            // even if the object came from the parameterless constructor.
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTester.InfoItemCountAllMandatory(this, 3));

            // When the shape is wrong, only the base and count results are recorded, and the
            // per-item tests are skipped.
            if (!this.ProperShape)
            {
                return;
            }

            this.TestInfoItems();
        }


    }
}
