/*
 * Gives the DNA data block its own VendorSpecificData element name and namespace while reusing the
 * library's common vendor-data type.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// The base is fully qualified because it shares this class's simple name.
    /// </summary>
    public class VendorSpecificData : DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.VendorSpecificData
    {
        public static Xml_Information Info = new Xml_Information("VendorSpecificData", Xml_Namespace.DNADataRecord_ed3);

        public VendorSpecificData(XElement root, string typeSpecificPrefix)
            : base(root, typeSpecificPrefix)
        {
        }
    }
}
