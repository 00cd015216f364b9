/*
 * Specializes the M1 ridge count information field for the 2013 edition. It inherits the shape
 * rule with its sfCountMax bound, the Test sequence and the value-dependent check from the 2011
 * class. Its RefineInfoItems override keeps the header mapping and differs only by attaching the
 * 2013 NRC description to position 2 of each later subfield. The base constructor calls
 * RefineInfoItems virtually, so this mapping replaces the 2011 one for instances built from a base
 * field.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// NRC is listed with its 2013 type to match the description that RefineInfoItems attaches.
    /// </summary>
    [XmlInclude(typeof(Info_09_138_CMI_2011))]
    [XmlInclude(typeof(Info_09_138_NRC_2013))]
    [XmlInclude(typeof(Info_09_138_FI1_2011))]
    [XmlInclude(typeof(Info_09_138_FI2_2011))]
    [XmlInclude(typeof(Info_09_138_REM_2011))]
    [XmlInclude(typeof(Info_09_138_NMN_2011))]
    public class Field_09_138_RCI_An2013 : Field_09_138_RCI_An2011
    {
        //**********************************************************************
        public Field_09_138_RCI_An2013()
        {
        }

        /// <summary>
        /// This constructor is used to build a Type_09_FMR Field from an Existing Field.
        /// </summary>
        public Field_09_138_RCI_An2013(TaggedField baseField) : base(baseField)
        {
        }

        //**********************************************************************
        protected override void RefineInfoItems()
        {
            // An empty field is left untouched, so SubFields[0] is never read on an empty list.
            if (!SubFields.Any())
                return;

            var firstSf = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 0))
                firstSf.InformationItems[0] = new InformationItem(firstSf.InformationItems[0], new Info_09_138_REM_2011());
            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 1))
                firstSf.InformationItems[1] = new InformationItem(firstSf.InformationItems[1], new Info_09_138_FI1_2011());
            if (SubFieldUtilities.InfoItemTagPresent(firstSf, 2))
                firstSf.InformationItems[2] = new InformationItem(firstSf.InformationItems[2], new Info_09_138_FI2_2011());
            for (int i = 1; i < SubFields.Count; i++)
            {
                var thisSf = SubFields[i];
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 0))
                    thisSf.InformationItems[0] = new InformationItem(thisSf.InformationItems[0], new Info_09_138_CMI_2011());
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 1))
                    thisSf.InformationItems[1] = new InformationItem(thisSf.InformationItems[1], new Info_09_138_NMN_2011());
                // This is the only position whose description differs from the 2011 mapping.
                if (SubFieldUtilities.InfoItemTagPresent(thisSf, 2))
                    thisSf.InformationItems[2] = new InformationItem(thisSf.InformationItems[2], new Info_09_138_NRC_2013());
            }
        }
    }
}
