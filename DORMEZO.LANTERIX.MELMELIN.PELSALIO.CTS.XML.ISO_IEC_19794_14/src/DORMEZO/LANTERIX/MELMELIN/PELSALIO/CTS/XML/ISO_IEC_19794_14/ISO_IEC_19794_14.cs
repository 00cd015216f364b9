using System.Reflection;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using Representation = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Representation;
using Request = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Request;
using Response = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Response;
using Transaction = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems.Transaction.Transaction;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14;

/// <summary>
/// Root of the ISO/IEC 19794-14:2022 ed2 DNA XML encoding (the <c>DnaData</c> element), built after
/// the ed3 root: it loads the kit and locus lists the ed2 elements look up and runs the file-level
/// checks.
/// </summary>
public class ISO_IEC_19794_14 : RootElement, IXmlDataFormat
{
    public static readonly string SchemaFileName = "19794-14_ed2.xsd";

    public static List<string> AutosomalSTRLocus;
    public static List<string> DNAKitID;
    public static Xml_Information Info = new("DnaData", Xml_Namespace.DNADataRecord);
    public static List<string> Table_D1;
    public static List<string> X_STRLocus;
    public static List<string> Y_STRLocus;

    static ISO_IEC_19794_14()
    {
        // CodeBase is where the module was loaded from, also when the host runs a shadow copy of it.
        var root = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        DNAKitID = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "DNAKitID.txt"));
        AutosomalSTRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "AutosomalSTRLocus.txt"));
        X_STRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "X_STRLocus.txt"));
        Y_STRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "Y_STRLocus.txt"));

        Table_D1 = [.. AutosomalSTRLocus, .. X_STRLocus, .. Y_STRLocus];
    }

    public ISO_IEC_19794_14()
    {
        ElementRefiners = new Dictionary<string, Func<XElement, string, Element>>
        {
            { GeneralHeader.Info.Name, (child, prefix) => new GeneralHeader(child, prefix) },
            { Representations.Info.Name, (child, prefix) => new Representations(child, prefix) },
            { Pedigrees.Info.Name, (child, prefix) => new Pedigrees(child, prefix) }
        };

        Results = new List<Result>();
        MandatoryElements = new List<Xml_Information>(1) { GeneralHeader.Info };
    }

    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; }

    public string Name => Title;

    public override string Title => "ISO/IEC 19794-14:2022 ed2 XML Encoding";

    public void Process(string xsdPath, string xmlPath)
    {
        Reset();

        xmlFilePath = xmlPath;
        xsdFilePath = Path.Combine(xsdPath, SchemaFileName);
        _xmlValidator = new Xml_Validator(xsdFilePath, xmlPath, false);
        _xmlSearcher = new Xml_Searcher(xmlPath, false, true, false);

        Parse();
        Test();
    }

    public override void Test()
    {
        if (!CanProcess()) return;

        Results.Add(IsWellFormed());
        Results.Add(_xmlValidator.Validate(
            "Quality Check Plan R-001 - XML documents encoding DNA data shall validate against the XML schema definition in Clause A.1."));

        if (RootNode == null) return;

        foreach (var element in Elements) element.Test();

        R014_R015_Representations_Match_CommunicationDirection();
    }

    protected override void Parse()
    {
        if (!CanProcess()) return;

        RootNode = _xmlSearcher.GetFirstElement(Info.Name, Info.XmlNamespace.Prefix, Info.XmlNamespace.Uri);

        if (RootNode == null)
        {
            Results.Add(new Result(eLevel.Parse, "Does Root Element Exist?", eResult.Error,
                "The Root Element Cannot Be Found"));
            return;
        }

        DeterminePrefix(RootNode);
        Namespace = _specifiedNamespace;
        foreach (var child in RootNode.Elements()) Refine(child);
    }

    /// <summary>
    /// a "Request" transaction needs a Request field in every representation, a
    /// "Response" transaction a Response field.
    /// </summary>
    private void R014_R015_Representations_Match_CommunicationDirection()
    {
        var direction = GetElementByType<GeneralHeader>()?.GetElementByType<Transaction>()?.GetElementByType<CommunicationDirection>()?.Value;
        if (direction != "Request" && direction != "Response") return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var testName = direction == "Request"
            ? "Quality Check Plan R-014 - When the communication direction is \"Request\", the representation shall contain a Request field."
            : "Quality Check Plan R-015 - When the communication direction is \"Response\", the representation shall contain a Response field.";
        foreach (var representation in representations.GetElementsByType<Representation>(false))
        {
            var present = direction == "Request"
                ? representation.GetElementByType<Request>() != null
                : representation.GetElementByType<Response>() != null;
            representation.Results.Add(present
                ? new Result(eLevel.L2, testName, eResult.Ok, "")
                : new Result(eLevel.L2, testName, eResult.Error, $"{direction} Field is Missing."));
        }
    }

    #region Interface Implementations

    List<Element> IXmlDataFormat.GetAllElements() => base.GetAllElements();

    string IXmlDataFormat.GetTestSummary() => base.GetTestSummary();

    Task<string> IXmlDataFormat.GetTestSummaryAsync(CancellationToken cancellationToken) => base.GetTestSummaryAsync(cancellationToken);

    Report IXmlDataFormat.MakeReport(string fileUnderTestPath, string logFilePath) => base.MakeReport(fileUnderTestPath, logFilePath);

    Task<string> IXmlDataFormat.ToStringAsync(IProgress<int>? progress, CancellationToken cancellationToken) => base.ToStringAsync(progress, cancellationToken);

    #endregion
}
