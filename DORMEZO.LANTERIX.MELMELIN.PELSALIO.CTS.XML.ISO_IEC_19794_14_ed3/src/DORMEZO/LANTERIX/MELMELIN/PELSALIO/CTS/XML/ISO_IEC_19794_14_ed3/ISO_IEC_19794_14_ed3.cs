/*
 * Checks an XML document of DNA data against its XSD schema and a set of document-wide quality
 * rules, and stores each outcome as a Result on the root or on the element it concerns. Process
 * resets state and builds a schema validator and a searcher for the given paths. It then calls
 * Parse, which finds the root and turns each child into a typed element through a name-keyed
 * factory table, and then Test, which runs the schema check, each element's own tests and the
 * cross-element rules. Most rules first read CommunicationDirection from the header's Transaction,
 * and they return early when an element they need is absent.
 */
using System.Reflection;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Interfaces;
using CommunicationDirection = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Elems.CommunicationDirection;
using DnaDataBlock = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.DnaDataBlock;
using DnaDataBlocks = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlocks;
using DnaDataBlockType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType;
using DnaProfileId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType.Elems.DnaProfileId;
using DnaProfileIdBlock = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaProfileIdBlock;
using PedigreeType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType;
using RepresentationType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType;
using Request = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.Request;
using RequestCategory = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems.RequestCategory;
using Response = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.Response;
using Transaction = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems.Transaction.Transaction;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3;

/// <summary>
/// Root of the parsed document. The IXmlDataFormat members at the end forward to the RootElement
/// members of the same name, and Name and Title supply the display name.
/// </summary>
public class ISO_IEC_19794_14_ed3 : RootElement, IXmlDataFormat
{
    /// <summary>
    /// File name of the schema. Process joins it to the directory it is given, so that directory
    /// must hold a file of this name.
    /// </summary>
    public static readonly string SchemaFileName = "19794-14_ed3.xsd";

    /// <summary>
    /// Filled once by the static constructor from AutosomalSTRLocus.txt, as read by
    /// FileIO.ReadTextFileAsLines. The field stays public and writable.
    /// </summary>
    public static List<string> AutosomalSTRLocus;
    /// <summary>
    /// Filled once by the static constructor from DNAKitID.txt in the Resources folder.
    /// </summary>
    public static List<string> DNAKitID;
    /// <summary>
    /// Root element name and namespace that Parse looks for. Only the first matching element in the
    /// file is used.
    /// </summary>
    public static Xml_Information Info = new("DnaData", Xml_Namespace.DNADataRecord_ed3);
    /// <summary>
    /// Combined locus list, built in the static constructor from the three locus lists after they
    /// have been read.
    /// </summary>
    public static List<string> Table_D1;
    /// <summary>
    /// Read from X_STRLocus.txt. Its entries sit between the autosomal entries and the Y entries in
    /// Table_D1.
    /// </summary>
    public static List<string> X_STRLocus;
    /// <summary>
    /// Read from Y_STRLocus.txt. Its entries come last in Table_D1.
    /// </summary>
    public static List<string> Y_STRLocus;

    /// <summary>
    /// Runs once, before the first use of the type, and fills the static lists from files under a
    /// Resources folder beside the assembly. If anything here throws, the runtime wraps the
    /// exception in a TypeInitializationException, and every later use of the type fails the same
    /// way.
    /// </summary>
    static ISO_IEC_19794_14_ed3()
    {
        // CodeBase is where the module was loaded from, also when the host runs a shadow copy of it.
        var root = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        // Paths are built from the assembly's folder rather than the working directory, so the
        // lookup does not depend on where the host process was started.
        DNAKitID = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "DNAKitID.txt"));
        AutosomalSTRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "AutosomalSTRLocus.txt"));
        X_STRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "X_STRLocus.txt"));
        Y_STRLocus = FileIO.ReadTextFileAsLines(Path.Combine(root, "Resources", "Y_STRLocus.txt"));

        // The collection expression copies the three lists into a new list in the order autosomal,
        // X, Y, keeping any repeats. For two autosomal, one X and one Y entry, it holds four
        // items. The result is a snapshot, so a later change to a source list does not reach
        // Table_D1. This line must stay after the three reads, because spreading a list that is
        // still null would throw.
        Table_D1 = [.. AutosomalSTRLocus, .. X_STRLocus, .. Y_STRLocus];
    }

    /// <summary>
    /// Sets up the child factories, an empty result list and the one required child. No file is
    /// read until Process is called.
    /// </summary>
    public ISO_IEC_19794_14_ed3()
    {
        // Factory table keyed by each child type's element name. Each entry receives the child
        // XElement and the namespace prefix and builds the matching typed element. A new top-level
        // child type needs its name and factory added here.
        ElementRefiners = new Dictionary<string, Func<XElement, string, Element>>
        {
            {
                GeneralHeader.Info.Name, (child, prefix) => { return new GeneralHeader(child, prefix); }
            },
            {
                Representations.Info.Name, (child, prefix) => { return new Representations(child, prefix); }
            },
            {
                Pedigrees.Info.Name, (child, prefix) => { return new Pedigrees(child, prefix); }
            }
        };

        // Starts empty. Parse, Test and the rules below append to it.
        Results = new List<Result>();
        // GeneralHeader is the only element listed as mandatory at the root.
        MandatoryElements = new List<Xml_Information>(1)
        {
            GeneralHeader.Info
        };
    }

    /// <summary>
    /// Getter-only, so the table is fixed once the constructor has assigned it.
    /// </summary>
    public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners { get; }

    /// <summary>
    /// Interface name for this format; it is the same text as Title.
    /// </summary>
    public string Name => Title;

    public override string Title => "ISO/IEC 19794-14:2026 ed3 XML Encoding";

    /// <summary>
    /// Runs a full check of one file, and the order of steps matters. Parse reads the file through
    /// the searcher built here, and Test needs both the validator and the RootNode that Parse sets.
    /// On a reused instance, Reset runs before the new paths are stored.
    /// </summary>
    public void Process(string xsdPath, string xmlPath)
    {
        Reset();

        xmlFilePath = xmlPath;
        // The schema path is the given directory plus SchemaFileName. The next line builds the
        // same path again for the validator.
        xsdFilePath = Path.Combine(xsdPath, SchemaFileName);
        var xmlSchemaPath = Path.Combine(xsdPath, SchemaFileName);
        _xmlValidator = new Xml_Validator(xmlSchemaPath, xmlPath, false);
        _xmlSearcher = new Xml_Searcher(xmlPath, false, true, false);

        // Parse must run before Test, because every rule works on the Elements tree that Parse
        // builds.
        Parse();
        Test();
    }

    /// <summary>
    /// Adds file-level results first, then lets each top-level element test itself, then runs the
    /// rules that compare fields across elements. The rules only read the tree and append results,
    /// so their order only decides the order in which results appear.
    /// </summary>
    public override void Test()
    {
        // When CanProcess fails, no result at all is added here.
        if (!CanProcess()) return;

        // These two results are added even when Parse found no root. A file with a wrong root
        // element still reports on well-formedness and schema validity.
        Results.Add(IsWellFormed());
        Results.Add(
            _xmlValidator.Validate(
                "Quality Check Plan R-001 - XML documents encoding DNA data shall validate against the XML schema definition in Clause A.1."));

        // Without a root there is nothing further to test. Parse has already recorded the missing
        // root as a parse-level error.
        if (RootNode == null) return;

        // Element-level checks run before the cross-element rules below.
        foreach (var element in Elements) element.Test();

        R014_Representations_Have_Request_If_CommunicationDirection_Is_Request();
        R015_Representations_Have_Response_If_CommunicationDirection_Is_Response();
        R079_CommunicationDirection_Not_Request_Pedigree_Field_May_Contain_Pedigree_ID_List();
        R083_CommunicationDirection_Request_Pedigree_Present_Then_Pedigree_Request_Present();
        R084_CommunicationDirection_Response_Pedigree_Present_Then_Pedigree_Response_Present();
        R089_CommunicationDirection_Request_AtLeast_One_Representation_Or_Pedigree_Present();
        R095_CommunicationDirection_Request_All_Representations_Have_Requests_No_Responses();
        R096_CommunicationDirection_Response_All_Representations_Have_Response_No_Requests();
        R112_RequestCategory_KinshipVerify_Pedigree_Present();
        R114_CommunicationDirection_Request_Pedigree_Present_Then_Pedigree_Request_Present_Pedigree_Response_Absent();
        R115_CommunicationDirection_Response_Pedigree_Present_Then_Pedigree_Response_Present_Pedigree_Request_Absent();
        R119_CommunicationDirection_Request_Pedigree_Field_Shall_Contain_Pedigree_ID_List();
        R120_CommunicationDirection_Not_Request_Pedigree_Shall_Not_Contain_Request_Field();
        R121_CommunicationDirection_Not_Request_Pedigree_Shall_Not_Contain_Request_Field();
        R305_DnaProfileId_Unique_In_File();
        R353_DateMissingPersonDisappeared_Predate_DateAndTimeOfSubmitting();
        R354_DateMissingPersonDisappeared_Predate_DateAndTimeOfAnalysis();
        R355_DateMissingPersonDisappeared_Predate_SampleCollectionDate();
    }

    /// <summary>
    /// Finds the root element and builds one typed child for each direct XML child. It does nothing
    /// when CanProcess fails.
    /// </summary>
    protected override void Parse()
    {
        if (!CanProcess()) return;

        // Looks up the root by the name, prefix and namespace URI held in Info.
        RootNode = _xmlSearcher.GetFirstElement(Info.Name, Info.XmlNamespace.Prefix, Info.XmlNamespace.Uri);

        if (RootNode == null)
        {
            // The missing root is reported as a parse-level Error, and nothing more is parsed.
            Results.Add(new Result(eLevel.Parse, "Does Root Element Exist?", eResult.Error,
                "The Root Element Cannot Be Found"));
            return;
        }

        // Namespace is copied from _specifiedNamespace only after DeterminePrefix has run on the
        // root.
        DeterminePrefix(RootNode);
        Namespace = _specifiedNamespace;
        // Each direct child is refined in document order.
        foreach (var child in RootNode.Elements()) Refine(child);
    }

    /// <summary>
    /// For a Request transaction, gives every Representation an Ok or Error result according to
    /// whether it has a Request child. It returns without any result if the header, the
    /// transaction, the Representations element or its list is missing, or if the direction is not
    /// Request.
    /// </summary>
    private void R014_Representations_Have_Request_If_CommunicationDirection_Is_Request()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        // Continues only when CommunicationDirection exists and its value is exactly Request. The
        // comparison is ordinal and case-sensitive, so a lower-case value or a missing element
        // both end the check here.
        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        // Only Representation children are checked. A null list ends the check with no result.
        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        foreach (var representation in representationList)
        {
            var request = representation.GetElementByType<Request>();

            var result = request == null
                ? new Result(eLevel.L2, "Quality Check Plan R-014 - When the communication direction " +
                                                    "is \"Request\", the representation shall contain a Request field.",
                    eResult.Error,
                    "Request Field is Missing.")
                : new Result(eLevel.L2, "Quality Check Plan R-014 - When the communication direction " +
                                                    "is \"Request\", the representation shall contain a Request field.",
                    eResult.Ok,
                    "");

            // The result goes on the representation itself, not on the root.
            representation.Results.Add(result);
        }
    }

    /// <summary>
    /// Mirror of the Request check above. In a Response transaction, each Representation gets an
    /// Error if it lacks a Response child, and Ok otherwise.
    /// </summary>
    private void R015_Representations_Have_Response_If_CommunicationDirection_Is_Response()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        // The value must be exactly Response. Any other value, or a missing
        // CommunicationDirection, leaves this check silent.
        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Response") != true) return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        foreach (var representation in representationList)
        {
            var response = representation.GetElementByType<Response>();

            var result = response == null
                ? new Result(eLevel.L2, "Quality Check Plan R-015 - When the communication direction " +
                                                    "is \"Response\", the representation shall contain a Response field.",
                    eResult.Error,
                    "Response Field is Missing.")
                : new Result(eLevel.L2, "Quality Check Plan R-015 - When the communication direction " +
                                                    "is \"Response\", the representation shall contain a Response field.",
                    eResult.Ok,
                    "");

            representation.Results.Add(result);
        }
    }

    /// <summary>
    /// Runs only when the direction is present and not Request, and records for each Pedigree
    /// whether a PedigreeIds child exists. A missing list is recorded as a Message rather than an
    /// Error, because the field is optional in this case.
    /// </summary>
    private void R079_CommunicationDirection_Not_Request_Pedigree_Field_May_Contain_Pedigree_ID_List()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        // The ?? true matters here. A missing CommunicationDirection yields true and returns, so
        // this check needs a direction that is present and differs from Request, such as Response.
        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") ?? true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            // Both outcomes are recorded on the pedigree, so its results show that the check ran
            // either way.
            var result = pedigree.GetElementByType<PedigreeType.Elems.PedigreeIds.PedigreeIds>() == null
                    ? new Result(eLevel.L2, "Quality Check Plan R-079 - When communication direction " +
                        "is not \"Request\", a Pedigree field may contain a pedigree ID list (PedigreeIds field).",
                        eResult.Message,
                        "CommunicationDirection is not \"Request\"; No PedigreeIds field was found; but " +
                        "Requirement specifies \"may contain\" and is therefore optional.")
                    : new Result(eLevel.L2, "Quality Check Plan R-079 - When communication direction " +
                        "is not \"Request\", a Pedigree field may contain a pedigree ID list (PedigreeIds field).",
                        eResult.Ok, "");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// For a Request transaction, each Pedigree gets an Error if it has no Request child of its
    /// own. R114 below repeats this same presence test under its own rule text, so a pedigree
    /// without Request gets two Errors.
    /// </summary>
    private void R083_CommunicationDirection_Request_Pedigree_Present_Then_Pedigree_Request_Present()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var result = pedigree.GetElementByType<PedigreeType.Elems.Request>() == null
                    ? new Result(eLevel.L2, "Quality Check Plan R-083 - When communication direction " +
                        "is \"Request\", a Pedigree field shall contain a Request field.",
                        eResult.Error,
                        "CommunicationDirection is \"Request\"; Pedigree is present - " +
                        "no Pedigree.Request was found.")
                    : new Result(eLevel.L2, "Quality Check Plan R-083 - When communication direction " +
                        "is \"Request\", a Pedigree field shall contain a Request field.",
                        eResult.Ok, "");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// Response counterpart of the previous check: each Pedigree in a Response transaction must
    /// hold a Response child. R115 repeats the same test.
    /// </summary>
    private void R084_CommunicationDirection_Response_Pedigree_Present_Then_Pedigree_Response_Present()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Response") != true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var result = pedigree.GetElementByType<PedigreeType.Elems.Response>() == null
                ? new Result(eLevel.L2, "Quality Check Plan R-084 - When communication direction " +
                    "is \"Response\", a Pedigree field shall contain a Response field.",
                    eResult.Error,
                    "CommunicationDirection is \"Response\"; Pedigree is present - " +
                    "no Pedigree.Response was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-084 - When communication direction " +
                    "is \"Response\", a Pedigree field shall contain a Response field.",
                    eResult.Ok, "");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// For a Request transaction, records one root-level result on whether a Representations or a
    /// Pedigrees element exists. Only the container elements are checked, so a Pedigrees element
    /// with no Pedigree children still counts as present and gives Ok.
    /// </summary>
    private void R089_CommunicationDirection_Request_AtLeast_One_Representation_Or_Pedigree_Present()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var representations = GetElementByType<Representations>();
        var pedigrees = GetElementByType<Pedigrees>();

        // Error only when both containers are absent; either one alone is enough.
        if (representations == null && pedigrees == null)
            Results.Add(new Result(eLevel.L2,
                "Quality Check Plan R-089 - When CommunicationDirection is \"Request\", then at least one element of " +
                "Representation or Pedigree has to exist",
                eResult.Error,
                "No Representations, or Pedigrees were found; since CommunicationDirection is Request, one must be " +
                "present."));
        else
            Results.Add(new Result(eLevel.L2,
                "Quality Check Plan R-089 - When CommunicationDirection is \"Request\", then at least one element of " +
                "Representation or Pedigree has to exist", eResult.Ok, ""));
    }

    /// <summary>
    /// For a Request transaction, marks each Representation with an Error if it carries a Response
    /// child. This rule does not check that Request is present; R014 covers that. A representation
    /// with neither field therefore passes this rule but fails R014.
    /// </summary>
    private void R095_CommunicationDirection_Request_All_Representations_Have_Requests_No_Responses()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        foreach (var representation in representationList)
        {
            var response = representation.GetElementByType<Response>();

            // Unlike the presence checks above, the Ok result here also carries a comment.
            var result = response != null
                ? new Result(eLevel.L2, "Quality Check Plan R-095 - When the communication direction is \"Request\", " +
                    "then every Representation, if any, shall be a request (i.e. have a Request field). " +
                    "That is, a DNA transaction cannot have some Representations that are requests and " +
                    "some that are responses.", eResult.Error, "CommunicationDirection was Request, a Response field was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-095 - When the communication direction is \"Request\", " +
                    "then every Representation, if any, shall be a request (i.e. have a Request field). " +
                    "That is, a DNA transaction cannot have some Representations that are requests and " +
                    "some that are responses.", eResult.Ok, "CommunicationDirection was Request, no Response fields were found.");

            representation.Results.Add(result);
        }
    }

    /// <summary>
    /// Response counterpart: each Representation in a Response transaction gets an Error if it
    /// carries a Request child. A representation holding both fields fails here but passes R015.
    /// </summary>
    private void R096_CommunicationDirection_Response_All_Representations_Have_Response_No_Requests()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Response") != true) return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        foreach (var representation in representationList)
        {
            var request = representation.GetElementByType<Request>();

            var result = request != null
                ? new Result(eLevel.L2, "Quality Check Plan R-096 - When the communication direction is \"Response\", " +
                    "then every Representation, if any, shall be a response (i.e. have a Response field). " +
                    "That is, a DNA transaction cannot have some Representations that are requests and " +
                    "some that are responses.", eResult.Error, "CommunicationDirection was Response, a Request field was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-096 - When the communication direction is \"Response\", " +
                    "then every Representation, if any, shall be a response (i.e. have a Response field). " +
                    "That is, a DNA transaction cannot have some Representations that are requests and " +
                    "some that are responses.", eResult.Ok, "CommunicationDirection was Response, no Request fields were found.");

            representation.Results.Add(result);
        }
    }

    /// <summary>
    /// Does not look at CommunicationDirection. It scans each Representation's Request for a
    /// RequestCategory whose value is exactly KinshipVerify. Only if one is found does it add a
    /// single root result on whether a Pedigrees element exists.
    /// </summary>
    private void R112_RequestCategory_KinshipVerify_Pedigree_Present()
    {
        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        // Representations without Request or without RequestCategory are skipped, and Any stops at
        // the first match. With three representations of which only the second is KinshipVerify,
        // one result is added, not three.
        if (representationList.Select(rep => rep.GetElementByType<Request>())
            .Where(request => request != null)
            .Select(request => request.GetElementByType<RequestCategory>())
            .Any(requestCategory => requestCategory?.Value.Equals("KinshipVerify") ?? false))
        {
            // Only the Pedigrees container is tested, not whether it holds any Pedigree.
            var result = GetElementByType<Pedigrees>() == null
                ? new Result(eLevel.L2, "Quality Check Plan R-112 - If RequestCategory " +
                    "is \"KinshipVerify\", then a Pedigree field must exist.",
                    eResult.Error, "A RequestCategory contained \"KinshipVerify\" but no " +
                    "Pedigrees element is present. The Pedigrees element " +
                    "must contain at least one Pedigree element.")
                : new Result(eLevel.L2, "Quality Check Plan R-112 - If RequestCategory " +
                    "is \"KinshipVerify\", then a Pedigree field must exist.", eResult.Ok,
                    "");

            Results.Add(result);
        }
    }

    /// <summary>
    /// For a Request transaction, gives each Pedigree two results: one on whether its Request child
    /// exists, and one on whether a Response child is present when it should not be. A pedigree
    /// with Response but no Request therefore gets two Errors from this rule.
    /// </summary>
    private void R114_CommunicationDirection_Request_Pedigree_Present_Then_Pedigree_Request_Present_Pedigree_Response_Absent()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var request = pedigree.GetElementByType<PedigreeType.Elems.Request>();
            var response = pedigree.GetElementByType<PedigreeType.Elems.Response>();

            var requestResult = request == null
                ? new Result(eLevel.L2, "Quality Check Plan R-114 - When CommunicationDirection " +
                    "is \"Request\" and a Pedigree is present, then a Pedigree.Request " +
                    "shall exist. Pedigree.Response is an invalid field in this case.",
                    eResult.Error,
                    "CommunicationDirection is \"Request\"; Pedigree is present - " +
                    "no Pedigree.Request was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-114 - When CommunicationDirection " +
                    "is \"Request\" and a Pedigree is present, then a Pedigree.Request " +
                    "shall exist. Pedigree.Response is an invalid field in this case.",
                    eResult.Ok, "");

            pedigree.Results.Add(requestResult);

            // This test is inverted: a present Response is the Error.
            var responseResult = response != null
                ? new Result(eLevel.L2, "Quality Check Plan R-114 - When CommunicationDirection " +
                    "is \"Request\" and a Pedigree is present, then a Pedigree.Request " +
                    "shall exist. Pedigree.Response is an invalid field in this case.",
                    eResult.Error,
                    "CommunicationDirection is \"Request\"; Pedigree.Response field is invalid.")
                : new Result(eLevel.L2, "Quality Check Plan R-114 - When CommunicationDirection " +
                    "is \"Request\" and a Pedigree is present, then a Pedigree.Request " +
                    "shall exist. Pedigree.Response is an invalid field in this case.",
                    eResult.Ok,
                    "CommunicationDirection is \"Request\"; Pedigree.Response field was not found.");

            pedigree.Results.Add(responseResult);
        }
    }

    /// <summary>
    /// Response counterpart: each Pedigree needs a Response child and must not carry a Request
    /// child. Each of the two tests adds its own result.
    /// </summary>
    private void R115_CommunicationDirection_Response_Pedigree_Present_Then_Pedigree_Response_Present_Pedigree_Request_Absent()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Response") != true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var response = pedigree.GetElementByType<PedigreeType.Elems.Response>();
            var request = pedigree.GetElementByType<PedigreeType.Elems.Request>();

            var responseResult = response == null
                ? new Result(eLevel.L2, "Quality Check Plan R-115 - When CommunicationDirection " +
                    "is \"Response\" and a Pedigree is present, then a Pedigree.Response " +
                    "shall exist. Pedigree.Request is an invalid field in this case.",
                    eResult.Error,
                    "CommunicationDirection is \"Response\"; Pedigree is present - " +
                    "no Pedigree.Response was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-115 - When CommunicationDirection " +
                    "is \"Response\" and a Pedigree is present, then a Pedigree.Response " +
                    "shall exist. Pedigree.Request is an invalid field in this case.",
                    eResult.Ok, "");

            pedigree.Results.Add(responseResult);

            // Here a present Request is the Error.
            var requestResult = request != null
                ? new Result(eLevel.L2, "Quality Check Plan R-115 - When CommunicationDirection " +
                    "is \"Response\" and a Pedigree is present, then a Pedigree.Response " +
                    "shall exist. Pedigree.Request is an invalid field in this case.",
                    eResult.Error,
                    "CommunicationDirection is \"Response\"; Pedigree.Request field is invalid.")
                : new Result(eLevel.L2, "Quality Check Plan R-115 - When CommunicationDirection " +
                    "is \"Response\" and a Pedigree is present, then a Pedigree.Response " +
                    "shall exist. Pedigree.Request is an invalid field in this case.",
                    eResult.Ok,
                    "CommunicationDirection is \"Response\"; Pedigree.Request field was not found.");

            pedigree.Results.Add(requestResult);
        }
    }

    /// <summary>
    /// For a Request transaction, each Pedigree must contain PedigreeIds. Unlike the optional case
    /// in R079, a missing list here is an Error.
    /// </summary>
    private void R119_CommunicationDirection_Request_Pedigree_Field_Shall_Contain_Pedigree_ID_List()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var result = pedigree.GetElementByType<PedigreeType.Elems.PedigreeIds.PedigreeIds>() == null
                ? new Result(eLevel.L2, "Quality Check Plan R-119 - When communication direction " +
                    "is \"Request\", a Pedigree field shall contain pedigree ID list (PedigreeIds field).",
                    eResult.Error,
                    "CommunicationDirection is \"Request\"; No PedigreeIds field was found.")
                : new Result(eLevel.L2, "Quality Check Plan R-119 - When communication direction " +
                    "is \"Request\", a Pedigree field shall contain pedigree ID list (PedigreeIds field).",
                    eResult.Ok, "");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// For a transaction whose direction is present and not Request, each Pedigree gets an Error if
    /// it holds a Request child, and Ok otherwise.
    /// </summary>
    private void R120_CommunicationDirection_Not_Request_Pedigree_Shall_Not_Contain_Request_Field()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        // Same gate as R079: a missing direction returns here, so this rule never runs without
        // one.
        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") ?? true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var result = pedigree.GetElementByType<PedigreeType.Elems.Request>() != null
                ? new Result(eLevel.L2, "Quality Check Plan R-120 - When communication " +
                    "direction is not \"Request\", a Pedigree field shall not contain " +
                    "a Request field.",
                    eResult.Error,
                    "CommunicationDirection is not \"Request\"; Pedigree contained a " +
                    "Request field.")
                : new Result(eLevel.L2, "Quality Check Plan R-120 - When communication " +
                    "direction is not \"Request\", a Pedigree field shall not contain " +
                    "a Request field.",
                    eResult.Ok,
                    "CommunicationDirection is not \"Request\"; Pedigree did not " +
                    "contain a Request field.");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// Runs when the direction is present and not Response, which includes Request. Each Pedigree
    /// gets an Error if it holds a Response child, and Ok otherwise.
    /// </summary>
    private void R121_CommunicationDirection_Not_Request_Pedigree_Shall_Not_Contain_Request_Field()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        // Gate on Response with ?? true, so a missing direction and the value Response both return
        // here.
        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Response") ?? true) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var result = pedigree.GetElementByType<PedigreeType.Elems.Response>() != null
                ? new Result(eLevel.L2, "Quality Check Plan R-121 - When communication " +
                    "direction is not \"Response\", a Pedigree field shall not contain " +
                    "a Response field.",
                    eResult.Error,
                    "CommunicationDirection is not \"Response\"; Pedigree contained a Response field.")
                : new Result(eLevel.L2, "Quality Check Plan R-121 - When communication direction " +
                    "is not \"Response\", a Pedigree field shall not contain a Response field.",
                    eResult.Ok,
                    "CommunicationDirection is not \"Response\"; Pedigree did not contain a Response field.");

            pedigree.Results.Add(result);
        }
    }

    /// <summary>
    /// For a Request transaction, checks that DnaProfileId values are unique across all
    /// Representations. It adds a result to each id element and one summary result to the root.
    /// Representations without a DnaProfileIdBlock or a DnaProfileId are skipped.
    /// </summary>
    private void R305_DnaProfileId_Unique_In_File()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var transaction = generalHeader.GetElementByType<Transaction>();
        if (transaction == null) return;

        if (transaction.GetElementByType<CommunicationDirection>()?.Value.Equals("Request") != true) return;

        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        // Holds each non-empty id seen so far. The default string comparer is ordinal, so ids that
        // differ only in case count as different.
        var seenDnaProfileIds = new HashSet<string>();
        var hasDuplicate = false;

        foreach (var representation in representationList)
        {
            var dnaProfileIdBlock = representation.GetElementByType<DnaProfileIdBlock>();
            if (dnaProfileIdBlock != null)
            {
                var dnaProfileId = dnaProfileIdBlock.GetElementByType<DnaProfileId>();
                if (dnaProfileId != null)
                {
                    // A null or empty id is an Error and is not added to the set. Two empty ids
                    // are therefore not reported as duplicates of each other, and they do not set
                    // hasDuplicate.
                    if (string.IsNullOrEmpty(dnaProfileId.Value))
                    {
                        dnaProfileId.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-305 - The DnaProfileIdBlock shall encode a unique identifier for the DNA profile. " +
                            "That is, each value of DnaProfileId shall be unique in the request file.",
                            eResult.Error, "DnaProfileId is null or empty value."));
                    }
                    else if (!seenDnaProfileIds.Add(dnaProfileId.Value))
                    {
                        // HashSet.Add returned false, meaning an earlier representation had this
                        // value. For ids A, B, A, the first A and B get Ok and only the second A
                        // gets this Error.
                        hasDuplicate = true;
                        dnaProfileId.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-305 - The DnaProfileIdBlock shall encode a unique identifier for the DNA profile. " +
                            "That is, each value of DnaProfileId shall be unique in the request file.",
                            eResult.Error, "Duplicate DnaProfileId value."));
                    }
                    else
                    {
                        // The first occurrence keeps its Ok result even if a later duplicate
                        // appears, as the message says.
                        dnaProfileId.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-305 - The DnaProfileIdBlock shall encode a unique identifier for the DNA profile. " +
                            "That is, each value of DnaProfileId shall be unique in the request file.",
                            eResult.Ok,
                            "First instance of DnaProfileId value. This does not prevent it from being found again in the file."));
                    }
                }
            }
        }

        // The summary is added whenever the representation list exists, even if no id was found.
        // Only duplicates make it an Error; empty ids do not.
        Results.Add(hasDuplicate
            ? new Result(eLevel.L3,
                "Quality Check Plan R-305 - The DnaProfileIdBlock shall encode a unique identifier for the DNA profile. " +
                "That is, each value of DnaProfileId shall be unique in the request file.",
                eResult.Error, "Duplicate DnaProfileId values were found.")
            : new Result(eLevel.L3,
                "Quality Check Plan R-305 - The DnaProfileIdBlock shall encode a unique identifier for the DNA profile. " +
                "That is, each value of DnaProfileId shall be unique in the request file.",
                eResult.Ok, "No Duplicate DnaProfileId values were found."));
    }

    /// <summary>
    /// Ignores CommunicationDirection. For each Pedigree with a parsable
    /// DateMissingPersonDisappeared, it compares that date with the header's
    /// DateAndTimeOfDataSubmitting and adds the same result to both elements. The submitting
    /// element therefore collects one result per such pedigree.
    /// </summary>
    private void R353_DateMissingPersonDisappeared_Predate_DateAndTimeOfSubmitting()
    {
        var generalHeader = GetElementByType<GeneralHeader>();
        if (generalHeader == null) return;

        var dateAndTimeOfSubmitting = generalHeader.GetElementByType<DateAndTimeOfDataSubmitting>();
        if (dateAndTimeOfSubmitting == null) return;

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        // DateTime.TryParse uses the current culture, so the accepted formats depend on the host's
        // settings. If the submitting value does not parse, the rule ends with no result at all.
        if (!DateTime.TryParse(dateAndTimeOfSubmitting.Value, out var submittingDateAndTime)) return;
        foreach (var pedigree in pedigreeList)
        {
            var dateMissingPersonDisappeared = pedigree.GetElementByType<PedigreeType.Elems.DateMissingPersonDisappeared>();
            // The rule applies only where the date is present.
            if (dateMissingPersonDisappeared != null)
            {
                // A disappearance date that does not parse skips only this pedigree, and adds no
                // result.
                if (!DateTime.TryParse(dateMissingPersonDisappeared.Value, out var missingPersonDisappeared)) continue;
                // Only a strictly earlier disappearance date counts as Ok. Equal instants compare
                // as 0 and give an Error.
                var timeComparison = DateTime.Compare(missingPersonDisappeared, submittingDateAndTime);

                var comment = timeComparison == -1
                    ? $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does predate DateAndTimeOfDataSubmitting ({dateAndTimeOfSubmitting.Value})."
                    : $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does not predate DateAndTimeOfDataSubmitting ({dateAndTimeOfSubmitting.Value}).";
                // The same comparison drives both the comment text and the result level.
                var result = timeComparison == -1
                    ? eResult.Ok
                    : eResult.Error;

                // The result is recorded on both elements, so each one shows the pairing in its
                // own results.
                dateMissingPersonDisappeared.Results.Add(new Result(eLevel.L3,
                    "Quality Check Plan R-353 - If present, the value of DateMissingPersonDisappeared should " +
                    "predate DateAndTimeOfDataSubmitting.", result, comment));
                dateAndTimeOfSubmitting.Results.Add(new Result(eLevel.L3,
                    "Quality Check Plan R-353 - If present, the value of DateMissingPersonDisappeared should " +
                    "predate DateAndTimeOfDataSubmitting.", result, comment));
            }
        }
    }

    /// <summary>
    /// Ignores CommunicationDirection. It first gathers every DateAndTimeOfAnalysis from every
    /// DnaDataBlock of every Representation, then compares each parsable pedigree disappearance
    /// date with each parsable analysis date. This is a full cross product: two dated pedigrees and
    /// three analysis dates give six comparisons. Each pedigree date then gets three results and
    /// each analysis element two.
    /// </summary>
    private void R354_DateMissingPersonDisappeared_Predate_DateAndTimeOfAnalysis()
    {
        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        // Collected before the Pedigrees lookup. The elements are kept unparsed and are parsed
        // again for each comparison below.
        var dnaDataBlockDateAndTimeOfAnalysisList = new List<DateAndTimeOfAnalysis>();
        foreach (var representation in representationList)
        {
            var dnaDataBlocks = representation.GetElementByType<DnaDataBlocks>();
            if (dnaDataBlocks != null)
            {
                // Representations lacking DnaDataBlocks, a block list or DateAndTimeOfAnalysis add
                // nothing to the list.
                var dnaDataBlockList = dnaDataBlocks.GetElementsByType<DnaDataBlockType.DnaDataBlock>(false);
                if (dnaDataBlockList != null)
                    foreach (var dnaDataBlock in dnaDataBlockList)
                    {
                        var dateAndTimeOfAnalysis = dnaDataBlock.GetElementByType<DateAndTimeOfAnalysis>();
                        if (dateAndTimeOfAnalysis != null)
                            dnaDataBlockDateAndTimeOfAnalysisList.Add(dateAndTimeOfAnalysis);
                    }
            }
        }

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var dateMissingPersonDisappeared = pedigree.GetElementByType<PedigreeType.Elems.DateMissingPersonDisappeared>();
            // The rule applies only where the date is present.
            if (dateMissingPersonDisappeared != null)
            {
                // A pedigree date that does not parse is skipped without a result.
                if (!DateTime.TryParse(dateMissingPersonDisappeared.Value, out var dateMissingPersonDisappearedTime)) continue;
                foreach (var dateAndTimeOfAnalysis in dnaDataBlockDateAndTimeOfAnalysisList)
                {
                    // Analysis values that do not parse are skipped, also without a result. If no
                    // analysis date is usable, the pedigree gets no R-354 result.
                    if (!DateTime.TryParse(dateAndTimeOfAnalysis.Value, out var dateAndTimeOfAnalysisTime)) continue;
                    // A strictly earlier date is Ok; an equal instant falls to the Error branch.
                    if (DateTime.Compare(dateMissingPersonDisappearedTime, dateAndTimeOfAnalysisTime) == -1)
                    {
                        dateMissingPersonDisappeared.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-354 - If present, the value of DateMissingPersonDisappeared should " +
                            "predate the DNA profile's DateAndTimeOfAnalysis.",
                            eResult.Ok,
                            $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does predate " +
                            $"DateAndTimeOfAnalysis ({dateAndTimeOfAnalysis.Value})."));
                        dateAndTimeOfAnalysis.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-354 - If present, the value of DateMissingPersonDisappeared should " +
                            "predate the DNA profile's DateAndTimeOfAnalysis.",
                            eResult.Ok,
                            $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does predate " +
                            $"DateAndTimeOfAnalysis ({dateAndTimeOfAnalysis.Value})."));
                    }
                    else
                    {
                        dateMissingPersonDisappeared.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-354 - If present, the value of DateMissingPersonDisappeared should " +
                            "predate the DNA profile's DateAndTimeOfAnalysis.",
                            eResult.Error,
                            $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does not predate " +
                            $"DateAndTimeOfAnalysis ({dateAndTimeOfAnalysis.Value})."));
                        dateAndTimeOfAnalysis.Results.Add(new Result(eLevel.L3,
                            "Quality Check Plan R-354 - If present, the value of DateMissingPersonDisappeared should " +
                            "predate the DNA profile's DateAndTimeOfAnalysis.",
                            eResult.Error,
                            $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does not predate " +
                            $"DateAndTimeOfAnalysis ({dateAndTimeOfAnalysis.Value})."));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same shape as R354, but against SampleCollectionDate. Every parsable pedigree disappearance
    /// date is compared with every parsable sample collection date in the file. Each comparison
    /// adds one result to each of the two elements.
    /// </summary>
    private void R355_DateMissingPersonDisappeared_Predate_SampleCollectionDate()
    {
        var representations = GetElementByType<Representations>();
        if (representations == null) return;

        var representationList = representations.GetElementsByType<RepresentationType.Representation>(false);
        if (representationList == null) return;

        // The ?? fallback inside SelectMany turns a missing DnaDataBlocks element or a null block
        // list into an empty sequence, so such representations add nothing. ToList runs the query
        // once, so the nested loop does not repeat it for each pedigree.
        var sampleCollectionDateList = representationList
            .SelectMany(rep => rep.GetElementByType<DnaDataBlocks>()?.GetElementsByType<DnaDataBlockType.DnaDataBlock>(false) ?? Enumerable.Empty<DnaDataBlockType.DnaDataBlock>())
            .Select(dnaDataBlock => dnaDataBlock.GetElementByType<SampleCollectionDate>())
            .Where(sampleCollectionDate => sampleCollectionDate != null)
            .ToList();

        var pedigrees = GetElementByType<Pedigrees>();
        if (pedigrees == null) return;

        var pedigreeList = pedigrees.GetElementsByType<PedigreeType.Pedigree>(false);
        if (pedigreeList == null) return;

        foreach (var pedigree in pedigreeList)
        {
            var dateMissingPersonDisappeared = pedigree.GetElementByType<PedigreeType.Elems.DateMissingPersonDisappeared>();
            // The rule applies only where the date is present.
            if (dateMissingPersonDisappeared != null)
            {
                if (!DateTime.TryParse(dateMissingPersonDisappeared.Value, out var dateMissingPersonDisappearedTime)) continue;
                foreach (var sampleCollectionDate in sampleCollectionDateList)
                {
                    if (!DateTime.TryParse(sampleCollectionDate.Value, out var sampleCollectionDateTime)) continue;
                    // Uses < rather than DateTime.Compare. As in R353 and R354, an equal instant
                    // does not count as predating and gives an Error.
                    var predates = dateMissingPersonDisappearedTime < sampleCollectionDateTime;
                    var comparison = predates
                        ? $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does predate SampleCollectionDate ({sampleCollectionDate.Value})."
                        : $"DateMissingPersonDisappeared ({dateMissingPersonDisappeared.Value}) does not predate SampleCollectionDate ({sampleCollectionDate.Value}).";
                    var result = predates ? eResult.Ok : eResult.Error;
                    dateMissingPersonDisappeared.Results.Add(new Result(eLevel.L3,
                        "Quality Check Plan R-355 - If present, the value of DateMissingPersonDisappeared should " +
                        "predate SampleCollectionDate.", result, comparison));
                    sampleCollectionDate.Results.Add(new Result(eLevel.L3,
                        "Quality Check Plan R-355 - If present, the value of DateMissingPersonDisappeared should " +
                        "predate SampleCollectionDate.", result, comparison));
                }
            }
        }
    }

    #region Interface Implementations

    /// <summary>
    /// Explicit interface members that hand each call to the RootElement implementation of the same
    /// name. Callers using IXmlDataFormat therefore get the base behaviour unchanged.
    /// </summary>
    List<Element> IXmlDataFormat.GetAllElements()
    {
        return base.GetAllElements();
    }

    string IXmlDataFormat.GetTestSummary()
    {
        return base.GetTestSummary();
    }

    Task<string> IXmlDataFormat.GetTestSummaryAsync(CancellationToken cancellationToken)
    {
        return base.GetTestSummaryAsync(cancellationToken);
    }

    Report IXmlDataFormat.MakeReport(string fileUnderTestPath, string logFilePath)
    {
        return base.MakeReport(fileUnderTestPath, logFilePath);
    }

    /// <summary>
    /// progress may be null; it is passed on as given.
    /// </summary>
    Task<string> IXmlDataFormat.ToStringAsync(IProgress<int>? progress, CancellationToken cancellationToken)
    {
        return base.ToStringAsync(progress, cancellationToken);
    }

    #endregion
}
