/*
 * Represents one pedigree identifier by reusing the shared IdType element unchanged. The
 * constructor passes the XElement and prefix straight to the base, and the static Info gives the
 * PedigreeId name that PedigreeIds requires as a child and uses as the key for building this
 * class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds.Elems
{
    public sealed class PedigreeId : DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.IdType.IdType
    {
        public PedigreeId(XElement root, string typeSpecificPrefix)
            : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information("PedigreeId", Xml_Namespace.DNADataRecord_ed3);
    }
}
