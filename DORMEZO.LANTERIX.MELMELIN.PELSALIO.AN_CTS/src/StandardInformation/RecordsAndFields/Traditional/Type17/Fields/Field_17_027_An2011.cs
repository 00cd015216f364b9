using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17.Fields
{
    /// <summary>
    /// This field defines the specified spectrum values of a processed image:
    /// Low frequency cutoff and high frequency cutoff of the defined valid spectral range
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(InfoItems.InfoItem_17_027_LOW_An2011))]

    [System.Xml.Serialization.XmlInclude(typeof(InfoItems.InfoItem_17_027_HIG_An2011))]

    public class Field_17_027_An2011 : Library_AN.Fields.TaggedField
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Field_17_027_An2011()
            : base()
        {
        }

        /// <summary>
        /// Constructor from a tagged field
        /// </summary>
        /// <param name="baseField">The tagged field</param>
        public Field_17_027_An2011(Library_AN.Fields.TaggedField baseField)
            : base(baseField)
        {
            base.ContentDescription = "Specified Spectrum Values";
            base.Mnemonic = "SSV";
            base.CondCode = Library_AN.Enumerations.eCondition.Optional;
            base.Structure = Library_AN.Enumerations.eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// ProperShape indicates whether or not this object has a proper shape for it to be valid
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // The field is well shaped only when its single subfield holds exactly two items.
                return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this,2);
            }
        }

        /// <summary>
        /// Test tests this object for conformance with the standard
        /// </summary>
        public override void Test()
        {
            // Relabelling runs again because a deserialized instance skips the constructor that
            // does it.
            RefineInfoItems();
            base.Test();

            // The mandatory count of two is recorded before the shape check so a wrong count is
            // still reported.
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountAllMandatory(this, 2));
            // Too many tests will fail because it is an NPS field and it is out of shape
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        

        /// <summary>
        /// Change the base info items into CTS info items
        /// </summary>
        private void RefineInfoItems()
        {
            // Only the first subfield is relabelled because this field does not repeat; this
            // indexing assumes at least one subfield exists.
            var sf = this.SubFields[0];
            if (sf.InfoItemTagPresent(0))
            {
                // Position 0 is always the low cutoff and position 1 the high cutoff.
                sf.InformationItems[0] = new InfoItem_17_027_LOW_An2011(sf.InformationItems[0]);
            }
            if (sf.InfoItemTagPresent(1))
            {
                sf.InformationItems[1] = new InfoItem_17_027_HIG_An2011(sf.InformationItems[1]);
            }
        }
    }
}
