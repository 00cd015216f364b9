/*
 * Wraps the image category code XML element as a value element whose allowed values are described
 * by Info_10_003_IMT_2013. Construction passes the root and record type straight to ValueElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageCategoryCode_2013
{
    /// <summary>
    /// Registers the description type with XmlSerializer as a known type.
    /// </summary>
    [XmlInclude(typeof (Info_10_003_IMT_2013))]
    public class Type10_ImageCategoryCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCategoryCode", Xml_Namespace.Biom);

        public Type10_ImageCategoryCode_2013()
        {
        }

        public Type10_ImageCategoryCode_2013(XElement root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// Each read of this property creates a new description object, so two reads never return
        /// the same instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_003_IMT_2013();
    }
}
