/*
 * Annotation field for the 2013 edition. It reuses the 2011 shape, constructor settings and tests,
 * and changes only which descriptions the information items are bound to.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.Records.Traditional.Common.InfoItems;
    using AN_CTS.Utilities.TraditionalUtils;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Common;

    [XmlInclude(typeof(XX_902_GMT_2011))]
    [XmlInclude(typeof(Info_XX_902_PRO_2013))]
    [XmlInclude(typeof(Info_XX_902_NAV_2013))]
    [XmlInclude(typeof(Info_XX_902_OWN_2011))]
    public class Field_XX_902_ANN_An2013 : Field_XX_902_ANN_An2011
    {
        public Field_XX_902_ANN_An2013()
        {
        }

        /// <summary>
        /// The base constructor sets the description, mnemonic, condition and structure. Its
        /// virtual RefineInfoItems call already runs the override below.
        /// </summary>
        public Field_XX_902_ANN_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Items 0 and 2 are bound as in 2011. Items 1 and 3 use the 2013 NAV and PRO descriptions.
        /// The override runs both at construction and at the start of Test.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] = new XX_902_GMT_2011(sf.InformationItems[0]);
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(
                        sf.InformationItems[1], new Info_XX_902_NAV_2013(RecordType));
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(
                            sf.InformationItems[2],
                            new Info_XX_902_OWN_2011(RecordType));
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sf.InformationItems[3],
                            new Info_XX_902_PRO_2013(RecordType));
                }
            }
        }
    }
}
