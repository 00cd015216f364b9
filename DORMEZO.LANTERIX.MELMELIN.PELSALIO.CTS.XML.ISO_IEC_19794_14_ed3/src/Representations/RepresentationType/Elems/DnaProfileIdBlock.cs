/*
 * Binds the shared DnaProfileIdBlockType validation to the DnaProfileIdBlock element of the DNA
 * data record. The constructor passes the XML node and prefix unchanged to the base type, and a
 * hiding static Info supplies this element's name and namespace.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    /// <summary>
    /// DnaProfileIdBlock reuses the shared DnaProfileIdBlockType checks and only supplies the name
    /// and namespace for this record.
    /// </summary>
    public sealed class DnaProfileIdBlock : Common.DnaProfileIdBlockType.DnaProfileIdBlockType
    {
        /// <summary>
        /// Declared new to hide the base type's static Info; static members are not virtual, so
        /// only code that names DnaProfileIdBlock.Info gets this element name.
        /// </summary>
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("DnaProfileIdBlock", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// All setup is left to the base constructor; this one adds no state of its own.
        /// </summary>
        public DnaProfileIdBlock(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
    } // End DnaProfileIdBlock Class
}
