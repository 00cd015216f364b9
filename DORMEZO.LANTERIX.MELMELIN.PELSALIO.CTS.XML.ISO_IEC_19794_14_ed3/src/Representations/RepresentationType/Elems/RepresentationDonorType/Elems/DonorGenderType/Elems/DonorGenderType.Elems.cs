/*
 * Names the gender determination-method element in the ed3 namespace and reuses all content and
 * checks from the shared DeterminationMethodType. It has no parameterless constructor, so it can
 * only be built from an XML node.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType.Elems;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using System.Xml.Linq;

public class DeterminationMethod : DeterminationMethodType {
    public static Xml_Information Info = new Xml_Information( "DeterminationMethod", Xml_Namespace.DNADataRecord_ed3 );
    public DeterminationMethod( XElement root, string typeSpecificPrefix ) : base(root, typeSpecificPrefix) {
    }
}
