/*
 * Reuses the 2011 annotation field's description, shape and tests, and changes only which
 * descriptions the items get. The override keeps the 2011 descriptions for items 0 and 2 and uses
 * 2013 ones for items 1 and 3. Because the base constructor and base Test both call the virtual
 * method, this override is the one that runs in both.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Xml.Serialization;
    using StandardInformation.FieldDescriptions.Common;
    using StandardInformation.RecordsAndFields.Traditional.Common.InfoItems;
    using Tagged = AN_CTS.Classes.Traditional.Tagged;
    using Library_AN.Fields;
    using System.Linq;

    [XmlInclude(typeof(XX_902_GMT_2011))]
    [XmlInclude(typeof(Info_XX_902_NAV_2013))]
    [XmlInclude(typeof(Info_XX_902_OWN_2011))]
    [XmlInclude(typeof(Info_XX_902_PRO_2013))]
    public class Field_XX_902_ANN_An2013 : Field_XX_902_ANN_An2011
    {
        public Field_XX_902_ANN_An2013()
        {
            // this constructor is required for XML Serialization
        }

        /// <summary>
        /// The base constructor sets the field's description and already dispatches to the override
        /// below before this empty body runs.
        /// </summary>
        public Field_XX_902_ANN_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #region Virtual Methods
        /// <summary>
        /// Repeats the base's positional walk without calling the base, so items 0 and 2 must be
        /// kept in step with the 2011 version by hand.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    sf.InformationItems[0] = (InformationItem)new XX_902_GMT_2011(sf.InformationItems[0]);
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] = new Tagged.InformationItem((InformationItem)sf.InformationItems[1], new Info_XX_902_NAV_2013(RecordType));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    sf.InformationItems[2] = new Tagged.InformationItem((InformationItem)sf.InformationItems[2], new Info_XX_902_OWN_2011(RecordType));
                }

                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] = new Tagged.InformationItem((InformationItem)sf.InformationItems[3], new Info_XX_902_PRO_2013(RecordType));
                }

            }
        }
        #endregion
    }
}
