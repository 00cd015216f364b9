/*
 * Forms the base tree node for validation: each Element wraps one XElement and holds its child
 * Elements, the names of mandatory children, its allowed occurrence counts and its own list of
 * test results. Subclasses fill Elements in Refine and add results in Test, then call the base
 * Test to walk the children. The Total* counts, OverallResult and the cardinality and
 * missing-element checks all recurse through the same tree. Only the protected constructor creates
 * these lists; the parameterless one leaves them null. Lookups match children by fully qualified
 * element name, either on direct children or at every depth.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using GenericInterfaces = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

using Statistics = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;
using XML = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Enums = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using StringFormats = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using CharacterEncoding = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterEncoding;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements
{
    public  abstract class Element : GenericInterfaces.ITestable
    {
        #region Public Variables

        /// <summary>
        /// Named for the XmlSerializer member-plus-Specified convention for Elements and Results;
        /// both start true.
        /// </summary>
        [XmlIgnore]
        public bool ElementsSpecified = true;

        [XmlIgnore]
        public bool ResultsSpecified = true;

        #endregion Public Variables

        #region Protected Variables

        /// <summary>
        /// Formatter set through ResultsFormatter; it stays null until one is assigned.
        /// </summary>
        protected StringFormats.ResultListFormatter ResultListFormatter;

        #endregion Protected Variables

        #region Private Variables

        /// <summary>
        /// A null maximum means no upper limit; GetCardinalityErrors then checks only the minimum
        /// and prints "or more".
        /// </summary>
        private uint? m_cardinalityMax;
        private uint m_cardinalityMin;
        private CharacterEncoding.eCharacterEncoding m_CharacterEncodingPresent;
        private List<Element> m_elements;
        private List<Xml_Information> m_mandatoryElements;
        private XElement m_rootNode;
        private List<Classes.Result> m_results;

        #endregion Private Variables

        #region Public Properties

        [XmlIgnore]
        public virtual StringFormats.ResultListFormatter ResultsFormatter {
            // When none is assigned, each read returns a new default formatter that is not stored,
            // so changes made to it are lost.
            get { return this.ResultListFormatter ?? new StringFormats.ResultListFormatter(); }
            set { this.ResultListFormatter = value; }
        }

        [XmlIgnore]
        public virtual string PrintFullXPath
        {
            get { return $"Path: {this.RootNode.GetAbsoluteXPath(true)}"; }
        }

        [XmlIgnore]
        public uint? CardinalityMax
        {
            get { return this.m_cardinalityMax; }
            set { this.m_cardinalityMax = value; }
        }

        [XmlIgnore]
        public uint CardinalityMin
        {
            get { return this.m_cardinalityMin; }
            set { this.m_cardinalityMin = value; }
        }

        public CharacterEncoding.eCharacterEncoding CharacterEncodingPresent {
            get { return this.m_CharacterEncodingPresent; }
            set { this.m_CharacterEncodingPresent = value; }
        }

        public List<Element> Elements {
            get { return this.m_elements; }
            set { this.m_elements = value; }
        }

        public bool HasResults {
            get
            {
                return (this.Results != null) && this.Results.Any();
            }
        }

        [XmlIgnore]
        public List<Xml_Information> MandatoryElements
        {
            get { return this.m_mandatoryElements; }
            set { this.m_mandatoryElements = value; }
        }

        [XmlIgnore]
        public Xml_Information ParseXmlInfoFromRoot
        {
            get
            {
                // An element with no node has no name to describe, so it yields null rather than
                // throwing.
                if (this.RootNode == null)
                {
                    return null;
                }
                else
                {
                    // With no namespace the info is built without one; otherwise the prefix and
                    // the node's namespace name are used as the namespace.
                    if (String.IsNullOrEmpty(this.RootNode.Name.Namespace.ToString()))
                    {
                        return new Xml_Information(this.RootNode.Name.LocalName, (Xml_Namespace)null);
                    }
                    string prefix = this.RootNode.Prefix();
                    string url = this.RootNode.Name.NamespaceName;
                    return new Xml_Information(this.RootNode.Name.LocalName, new Xml_Namespace(prefix, url));
                }
            }
        }

        [XmlIgnore]
        public XElement RootNode
        {
            get { return this.m_rootNode; }
            set { this.m_rootNode = value; }
        }

        public List<Classes.Result> Results
        {
            get { return this.m_results; }
            set { this.m_results = value; }
        }

        public int TotalCriticalErrorResults
        {
            get {
                // Counts this node's own Critical results, then adds each child's recursive total;
                // the other Total* properties follow the same pattern for their result types.
                int total = this.Results.GetCountOfResultType(Enums.eResult.Critical);
                total += Elements.Sum(ele => ele.TotalCriticalErrorResults);
                return total;
            }
        }

        public int TotalErrorResults
        {
            get {
                int total = this.Results.GetCountOfResultType(Enums.eResult.Error);
                total += Elements.Sum(ele => ele.TotalErrorResults);
                return total;
            }
        }

        public int TotalMessageResults
        {
            get {
                int total = this.Results.GetCountOfResultType(Enums.eResult.Message);
                total += Elements.Sum(ele => ele.TotalMessageResults);
                return total;
            }
        }

        public int TotalPassResults
        {
            get {
                int total = this.Results.GetCountOfResultType(Enums.eResult.Ok);
                total += Elements.Sum(ele => ele.TotalPassResults);
                return total;
            }
        }

        public int TotalWarningResults
        {
            get {
                int total = this.Results.GetCountOfResultType(Enums.eResult.Warning);
                total += Elements.Sum(ele => ele.TotalWarningResults);
                return total;
            }
        }

        public Enums.eOverallResult OverallResult
        {
            get
            {
                // Null results mean the element was never set up with a result list, which is
                // reported as None rather than Pass.
                if (this.Results == null)
                {
                    return Enums.eOverallResult.None;
                }
                else if (this.Results.ToList().Any(res => res.Results == Enums.eResult.Error || res.Results == Enums.eResult.Critical))
                {
                    // Any Error or Critical result of its own fails this element whatever the
                    // children hold.
                    return Enums.eOverallResult.Fail;
                }
                else
                {
                    // A failing child fails the parent. Otherwise the result is Pass only if every
                    // child passes, and All is true on an empty list, so a node with no errors and
                    // no children passes. A child that is None makes the parent None.
                    return this.Elements.ToList().Any(e => e.OverallResult == Enums.eOverallResult.Fail) ? Enums.eOverallResult.Fail :
                            this.Elements.ToList().All(e => e.OverallResult == Enums.eOverallResult.Pass) ? Enums.eOverallResult.Pass : Enums.eOverallResult.None;
                }
            }
        }

        public Enums.eOverallResult OverallResultThisOnly
        {
            // Looks only at this node's own results, unlike OverallResult, which also folds in the
            // children.
            get { return Classes.ResultMapper.MapToOverallResult(this.Results); }
        }

        public string XmlElementName
        {
            get { return this.RootNode.FullyQualifiedName(); }
        }

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves Elements,
        /// MandatoryElements and Results null until they are assigned.
        /// </summary>
        public Element()
        {
        }

        protected Element(XElement root)
        {
            this.Elements = new List<Element>();
            this.MandatoryElements = new List<Xml_Information>();
            this.Results = new List<Classes.Result>();

            this.RootNode = root;

            // By default an element must occur exactly once; subclasses such as RecordElement
            // widen this after base construction.
            this.CardinalityMax = this.CardinalityMin = 1;
        }

        #endregion Constructor

        #region Public Methods

        public virtual void Refine()
        { }

        public List<Element> GetElementsByName(Xml_Information xInfo, bool recursive = false)
        {
            // Direct children come first, then, when recursive, each child's matches in list
            // order, depth first. A direct match is not repeated because each child searches only
            // below itself.
            var children = this.Elements.Where(e =>
                                    e.RootNode.FullyQualifiedName() == xInfo.FullyQualifiedElementName).ToList();

            if (!recursive)
                return children;

            foreach (var child in this.Elements.ToList())
            {
                children.AddRange(child.GetElementsByName(xInfo, recursive));
            }

            return children;
        }

        public List<Element> GetElementsByName(string fullyQualifiedElementName, bool recursive = false)
        {
            var children = this.Elements.Where(e =>
                        e.RootNode.FullyQualifiedName() == fullyQualifiedElementName).ToList();

            if (!recursive)
                return children;

            foreach (var child in this.Elements.ToList())
            {
                children.AddRange(child.GetElementsByName(fullyQualifiedElementName, recursive));
            }

            return children;
        }

        public List<T> GetElementsByNameAndType<T>(Xml_Information xInfo, bool recursive = false)
        {
            // Only entries that are both T and Element can match, since the name test needs
            // GetRootName; a T that is not an Element matches nothing.
            var children = this.Elements.OfType<T>().Where(e =>
                ((e is Element) && ((e as Element).GetRootName() == xInfo.FullyQualifiedElementName))).ToList();

            if (!recursive)
                return children;

            foreach (var child in this.Elements.ToList())
            {
                children.AddRange(child.GetElementsByNameAndType<T>(xInfo, recursive));
            }

            return children;
        }

        public List<T> GetElementsByType<T>(bool recursive = false)
        {
            // Without recursion only direct children of type T are returned; with it, matches from
            // all descendants follow.
            List<T> children = this.Elements.OfType<T>().ToList();

            if (!recursive)
            {
                return children;
            }

            foreach (var child in this.Elements.ToList())
            {
                children.AddRange(child.GetElementsByType<T>(recursive));
            }

            return children;
        }

        public string GetRootName()
        {
            // A missing node yields an empty name instead of an exception, which keeps name
            // lookups usable on elements without a node.
            return this.RootNode == null ? String.Empty : this.RootNode.FullyQualifiedName();
        }

        public void SetCharacterEncoding()
        {
            // Copies this element's encoding to every descendant, so it must be set on the top
            // element before this is called.
            foreach (var child in this.Elements.ToList())
            {
                child.CharacterEncodingPresent = this.CharacterEncodingPresent;
                child.SetCharacterEncoding();
            }
        }

        public bool ShouldSerializeElements()
        {
            // Lets XmlSerializer skip the Elements list when it is null or empty.
            return (this.Elements != null) && (this.Elements.Count > 0);
        }

        public bool ShouldSerializeResults()
        {
            return (this.Results != null) && (this.Results.Count > 0);
        }

        public int TotalResults(Enums.eResult type)
        {
            // Sums results of the given type for this node and all its descendants, like the
            // Total* properties but for any type.
            return this.Results.GetCountOfResultType(type) + Elements.Sum(ele => ele.TotalResults(type));
        }

        #endregion Public Methods

        #region Protected Methods

        protected List<string> GetCardinalityErrors()
        {
            // Counts are taken among direct children by name, so siblings sharing a name produce
            // the same message, which Distinct reduces to one. Expected text: min 1, max 1 gives
            // "1"; min 1, max 3 gives "1 to 3"; min 0, no max gives "0 or more". Two <a> children
            // with max 1 give "(2) instances of <a> present in <b> when (1) expected".
            var total = this.Elements.Where(e => !(e is UndefinedElement) && !(e is UnsupportedElement))
                .Select(e => new { e, count = this.GetElementsByName(e.GetRootName()).Count })
                .Where(b => ((b.count < b.e.CardinalityMin) || ((b.e.CardinalityMax != null) && (b.count > b.e.CardinalityMax)))).Select(b =>
                    string.Format("({0}) instances of <{1}> present in <{2}> when ({3}) expected",
                        b.count,
                        b.e.GetRootName(),
                        this.GetRootName(),
                        $"{b.e.CardinalityMin}{((b.e.CardinalityMax != null) ? ((b.e.CardinalityMin == b.e.CardinalityMax) ? String.Empty : " to " + b.e.CardinalityMax) : " or more")}")
                        )
                        .Distinct()
                    .ToList();

            // Only container children are checked further; leaves, undefined and unsupported
            // elements have no child structure to count.
            foreach (var element in this.Elements.Where(element => !(element is LeafElement) && !(element is UndefinedElement) && !(element is UnsupportedElement)))
            {
                total.AddRange(element.GetCardinalityErrors());
            }

            return total;
        }

        protected List<string> GetMissingMandatoryElements()
        {
            // Each mandatory name with no direct child of that name produces one "<name> in
            // <parent>" message; descendants are not searched for it.
            var total = this.MandatoryElements.Where(mandatoryElem =>
                            this.GetElementsByName(mandatoryElem).Count < 1).Select(mandatoryElem =>
                        string.Format("<{0}> in <{1}>", mandatoryElem.FullyQualifiedElementName, this.GetRootName())).ToList();

            foreach (var element in this.Elements.Where(e => !(e is LeafElement) && !(e is UndefinedElement) && !(e is UnsupportedElement)))
            {
                total.AddRange(element.GetMissingMandatoryElements());
            }

            return total;
        }

        #endregion Protected Methods

        #region ITestable Members

        public virtual void Test()
        {
            // Default testing only passes the call down; subclasses add their own results and then
            // call this to reach the children.
            foreach (Element child in this.Elements.ToList())
            {
                child.Test();
            }
        }

        #endregion ITestable Members

        #region Standard Dynamic Methods for Creating Record

        public virtual string PrintResults()
        {
            return PrintResults(false);
        }

        public virtual string PrintResults(bool errorsOnly)
        {
            // Formats only this element's own results; child results appear only through
            // PrintResultsReport.
            return this.ResultsFormatter.PrintResults(this.Results, errorsOnly, null, true);
        }

        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // With prefix "P", a TestTitle of "<a:b>" and testName "X", the result is "P-<a:b>-X";
            // without a prefix it is "<a:b>-X".
            string preFixFormatted = testPrefix == null ? string.Empty : $"{testPrefix}-";
            return $"{preFixFormatted}{TestTitle}-{testName}";
        }

        public virtual string TestTitle
        {
            get { return String.Format("<{0}>", this.RootNode.FullyQualifiedName()); }
        }

        #endregion Standard Dynamic Methods for Creating Record

        #region IReportStats Members

        public string PrintResultsReport()
        {
            return this.PrintResultsReport(false);
        }

        public abstract string PrintResultsReport(bool errorsOnly);

        public abstract string Title { get; }

        #endregion IReportStats Members
    }
}
