using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
    {
    /// <summary>
    /// Class for the Alternate Finger Segment Position(s) Field.
    /// </summary>
    [XmlInclude(typeof(Info_14_025_FRAS_2011))]
    [XmlInclude(typeof(Info_XX_YYY_NOP_2011_Min3))]
    [XmlInclude(typeof(Info_XX_YYY_HPO_2011))]
    [XmlInclude(typeof(Info_XX_YYY_VPO_2011))]
    public class Field_14_025_An2011 : TaggedField
        {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Field_14_025_An2011()
            :
            base()
            {
            }


        /// <summary>
        /// Conversion constructor
        /// </summary>
        /// <param name="baseField"></param>
        public Field_14_025_An2011(TaggedField baseField)
            :
            base(baseField)
            {
            this.ContentDescription = "Alternate Finger Segment Position(s)";
            this.Mnemonic           = "ASEG";

            // Individual ANSI/PELSALIO Standards may override the CondCode and Structure
            this.CondCode  = eCondition.Dependent;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Vertex items are described by index parity, so SubFields must already be populated
            // from the base field when this runs.
            this.RefineInfoItems();
            }   // End conversion constructor


        /// <summary>
        /// Shape Test
        /// </summary>
        public override bool ProperShape
            {
            get
                {
                // One to five subfields are allowed, each with at least eight items and an even
                // count.
                if (this.SubFields.Count < 1 || this.SubFields.Count > 5)
                    return false;
                // Eight items means the position and vertex-count items plus three X/Y pairs; an
                // odd count would leave a vertex without its second coordinate.
                if (!this.SubFields.Select(sf => sf.InformationItems.Count).All(iiCount =>
                    iiCount >= 8 && iiCount%2 == 0))
                    return false;

                return true;
                }
            }


        /// <summary>
        /// Test
        /// </summary>
        public override void Test()
            {
            this.RefineInfoItems();
            // The base test runs before the shape gate, so the subfield count and vertex-count
            // checks are logged even for a malformed field.
            base.Test();

            // Test SubField Count
            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 5));

            // Must have at least 3 vertex pairs
            SubFieldLevelTester.TestNopInfoItemCount(this, 1, 3, false);
    
            // The uniqueness and per-item tests pair items two at a time, so they are skipped when
            // the shape is wrong.
            if (!this.ProperShape)
                return;

            // Test that the vertices are unique
            SubFieldLevelTester.TestNopVerticesUnique(this, 1, false, true);
    
            // Test all Info Items in this Field
            this.TestInfoItems();
            }   // End Test method


        /// <summary>
        /// Replaces InfoItems as necessary for this version of the PELSALIO software
        /// </summary>
        private void RefineInfoItems()
            {
            foreach (SubField sf in this.SubFields.ToList())
                {
                if (sf.InfoItemTagPresent(0))
                    sf.InformationItems[0] = new InformationItem(
                        sf.InformationItems[0], new Info_14_025_FRAS_2011());

                // Item 1 holds the number of vertices and uses the variant that requires a minimum
                // of three.
                if (sf.InfoItemTagPresent(1))
                    sf.InformationItems[1] = new InformationItem(
                        sf.InformationItems[1], new Info_XX_YYY_NOP_2011_Min3(this.RecordType, this.FieldNumber));

                // From index 2 onward items alternate: even indices get the HPO description and
                // odd ones VPO. With ten items, indices 2, 4, 6 and 8 are HPO and 3, 5, 7 and 9
                // are VPO, giving four vertices.
                for (int c = 2; c < sf.InformationItems.Count; c++)
                    sf.InformationItems[c] = c % 2 == 0 ?
                        new InformationItem(sf.InformationItems[c],
                            new Info_XX_YYY_HPO_2011(this.RecordType, this.FieldNumber)) :
                        (InformationItem)new InformationItem(sf.InformationItems[c],
                            new Info_XX_YYY_VPO_2011(this.RecordType, this.FieldNumber));
                }
            }   // End RefineInfoItems method
        }       // End class Field_14_025_An2011
    }           // End namespace
