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
    /// Class for the Fingerprint Quality Metric Field.
    /// </summary>
    [XmlInclude(typeof(Info_14_024_FRMP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    public class Field_14_024_An2011 : TaggedField
    {
    /// <summary>
    /// Default constructor
    /// </summary>
    public Field_14_024_An2011()
        :
        base()
        {
        }


    /// <summary>
    /// Conversion constructor
    /// </summary>
    /// <param name="baseField"></param>
    public Field_14_024_An2011(TaggedField baseField)
        :
        base(baseField)
        {
        this.ContentDescription = "Fingerprint Quality Metric";
        this.Mnemonic           = "FQM";

        // Individual ANSI/PELSALIO Standards may override the CondCode and Structure
        this.CondCode  = eCondition.Dependent;
        this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

        // Item descriptions are swapped in only after the base copy has filled SubFields, so this
        // must stay the last step of the constructor.
        this.RefineInfoItems();
        }	// End conversion constructor


    /// <summary>
    /// Shape Test
    /// </summary>
    public override bool ProperShape
        {
        get
            {
            // A well-formed field holds one to nine subfields, each with exactly four items;
            // anything else fails the shape check.
            if (this.SubFields.Count < 1 || this.SubFields.Count > 9)
                return false;
            else if (!this.SubFields.ToList().All(sf => sf.InformationItems.Count == 4))
                return false;
            else
                return true;
            }
        }


    /// <summary>
    /// Test
    /// </summary>
    public override void Test()
        {
        // Descriptions are refined again before testing, because subfields may have been added or
        // edited after construction.
        this.RefineInfoItems();
        base.Test();

        // Test SubField Count
        this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

        // Test that each SubField has all 4 InfoItems
        SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

        // Per-item tests index items 0 to 3 directly, so a malformed field stops here after its
        // count errors are logged.
        if (!this.ProperShape)
            return;

        // Test all Info Items in this Field
        this.TestInfoItems();
        }	// End Test method


    /// <summary>
    /// Replaces InfoItems as necessary for this version of the PELSALIO software
    /// </summary>
    private void RefineInfoItems()
        {
        foreach (SubField sf in this.SubFields.ToList())
            {
            // Only items whose tag is present are replaced; a missing item keeps its generic
            // description and is reported by the count test.
            if (sf.InfoItemTagPresent(0))
                sf.InformationItems[0] = new InformationItem(
                    sf.InformationItems[0], new Info_14_024_FRMP_2011());

            if (sf.InfoItemTagPresent(1))
                sf.InformationItems[1] = new InformationItem(
                    sf.InformationItems[1], new Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber));

            // Index 2 gets the QAV description and index 3 the QAP one, the reverse of the order
            // in the XmlInclude list.
            if (sf.InfoItemTagPresent(2))
                sf.InformationItems[2] = new InformationItem(
                    sf.InformationItems[2], new Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber));

            if (sf.InfoItemTagPresent(3))
                sf.InformationItems[3] = new InformationItem(
                    sf.InformationItems[3], new Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber));
            }
        }	// End RefineInfoItems method

    }		// End class Field_14_024_An2011
}			// End namespace
