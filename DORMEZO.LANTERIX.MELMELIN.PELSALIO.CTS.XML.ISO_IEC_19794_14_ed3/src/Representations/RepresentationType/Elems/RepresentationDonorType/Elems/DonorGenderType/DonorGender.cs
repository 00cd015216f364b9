/*
 * Models the donor gender container. Building it from a node stores the node and prefix and parses
 * at once, with ElementRefiners turning ReportedValue and DeterminationMethod children into typed
 * elements built on shared common types.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType.Elems;
using System.Xml.Linq;

public sealed class DonorGender : ContainerElement {
    public static Xml_Information Info = new Xml_Information( "DonorGender", Xml_Namespace.DNADataRecord_ed3);
    public DonorGender() {
        this.Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        // Both children are required, unlike the date container, where only the year is.
        this.MandatoryElements = [ReportedValue.Info, DeterminationMethod.Info];
    }
    public DonorGender(XElement root, string typeSpecificPrefix) : this() {
        this.RootNode = root;
        this.Namespace = typeSpecificPrefix;
        this.Parse();
    }

    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners {
        // Each read builds a fresh dictionary keyed by the children's Info names, and a child with
        // any other name has no factory here.
        get => new() {
            {
                ReportedValue.Info.Name, (child, prefix) => new ReportedValue(root: child, typeSpecificPrefix: prefix)
            },
            {
                DeterminationMethod.Info.Name, (child, prefix) => new DeterminationMethod(root: child, typeSpecificPrefix: prefix)
            },
        };
    }
}
