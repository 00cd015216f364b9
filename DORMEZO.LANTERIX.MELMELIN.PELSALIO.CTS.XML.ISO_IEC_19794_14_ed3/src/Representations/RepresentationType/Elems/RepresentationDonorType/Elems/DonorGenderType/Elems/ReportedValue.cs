/*
 * Names the reported gender element in the ed3 namespace and takes all parsing and checks from the
 * shared GenderType, passing the node and prefix straight to its constructor.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType.Elems;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using System.Xml.Linq;

public class ReportedValue : GenderType {
    public static Xml_Information Info = new Xml_Information( "ReportedValue", Xml_Namespace.DNADataRecord_ed3 );
    public ReportedValue( XElement root, string typeSpecificPrefix ) : base( root, typeSpecificPrefix) {
    }
}
