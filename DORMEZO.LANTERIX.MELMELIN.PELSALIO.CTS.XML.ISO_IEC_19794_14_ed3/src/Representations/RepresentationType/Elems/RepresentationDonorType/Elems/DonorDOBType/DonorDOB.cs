/*
 * Models the date-of-birth container of a donor record. Building it from a node stores the node
 * and prefix and then parses the children, with ElementRefiners turning Day, Month and Year
 * children into typed elements.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorDOBType;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorDOBType.Elems;
using System.Xml.Linq;

public sealed class DonorDOB : ContainerElement {
    public static Xml_Information Info = new Xml_Information( "DonorDOB", Xml_Namespace.DNADataRecord_ed3);
    public DonorDOB() {
        this.Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        // Year is the only required part, so Day and Month may be absent.
        this.MandatoryElements = [Year.Info];
    }
    public DonorDOB(XElement root, string typeSpecificPrefix) : this() {
        this.RootNode = root;
        this.Namespace = typeSpecificPrefix;
        // This runs last: the chained constructor has already set up Results and
        // MandatoryElements, and RootNode and Namespace are assigned, so parsing sees a complete
        // object.
        this.Parse();
    }

    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners {
        get => new() {
            {
                Day.Info.Name, (child, prefix) => new Day(root: child, typeSpecificPrefix: prefix)
            },
            {
                Month.Info.Name, (child, prefix) => new Month(root: child, typeSpecificPrefix: prefix)
            },
            {
                Year.Info.Name, (child, prefix) => new Year(root: child, typeSpecificPrefix: prefix)
            },
        };
    }
}
