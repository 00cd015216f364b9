/*
 * Builds the later version of the face bounding-box field. It reuses the earlier class's
 * constructor, shape rule and tests, and changes only the descriptions attached to the five items.
 * The base constructor calls the virtual RefineInfoItems, so this override runs during
 * construction, before this class's own constructor body.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_LHC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_RHC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_TVC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_BVC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_BBC_2013))]
    public class Field_10_014_An2013 : Field_10_014_An2011
    {
        public Field_10_014_An2013()
        {
        }

        /// <summary>
        /// No extra setup is needed here: the base constructor already sets the properties and,
        /// through the override, attaches the 2013 descriptions.
        /// </summary>
        public Field_10_014_An2013(TaggedField baseField) : base(baseField)
        {
        }

        /// <summary>
        /// Uses the same positions 0 to 4 and the same tag checks as the base version, so any
        /// change to the item layout has to be made in both classes.
        /// </summary>
        protected override void RefineInfoItems()
        {
            // Runs while the base constructor is still executing, so it can rely only on state the
            // base has already set up.
            SubField sf0 = SubFields[0];
            // LHC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 0))
                sf0.InformationItems[0] = new InformationItem((IInformationItem) sf0.InformationItems[0],
                                                              new Info_10_014_LHC_2013());

            // RHC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 1))
                sf0.InformationItems[1] = new InformationItem((IInformationItem) sf0.InformationItems[1],
                                                              new Info_10_014_RHC_2013());

            // TVC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 2))
                sf0.InformationItems[2] = new InformationItem((IInformationItem) sf0.InformationItems[2],
                                                              new Info_10_014_TVC_2013());

            // BVC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 3))
                sf0.InformationItems[3] = new InformationItem((IInformationItem) sf0.InformationItems[3],
                                                              new Info_10_014_BVC_2013());

            // BBC
            if (SubFieldUtilities.InfoItemTagPresent(sf0, 4))
                sf0.InformationItems[4] = new InformationItem((IInformationItem) sf0.InformationItems[4],
                                                              new Info_10_014_BBC_2013());
        }
    }
}
