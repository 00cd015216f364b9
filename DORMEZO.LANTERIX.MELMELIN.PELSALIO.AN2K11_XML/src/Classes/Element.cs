using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes
{
    /// <summary>
    /// Base for every parsed XML element: holds the child elements, this element's own test results
    /// and the occurrence bounds its parent checks it against. Tests, result counts and overall
    /// status all walk the child tree recursively.
    /// </summary>
    public abstract class Element : ITestable
    {
        public abstract string Title { get; }

        /// <summary>
        /// Parse the XmlNode and store its information in the Element member variables.
        /// </summary>
        public abstract void Parse();

        /// <summary>
        /// Returns a string representation of the element's information.
        /// </summary>
        /// <returns>A string containing the members of the Element</returns>
        public abstract string ToString(bool errorsOnly);

        #region Constructors and Derived Properties

        /// <summary>
        /// Parameter-less constructor needed for serialization
        /// </summary>
        public Element() { }

        /// <summary>
        /// Parameterized constructor warns of uninitialized Xml-dependent fields.
        /// </summary>
        /// <param name="root">The root node of the element.</param>
        protected Element(XmlNode root)
        {
            // Only this constructor creates the three lists. An instance built with the
            // parameterless constructor has null Elements, MandatoryElements and Results until
            // they are assigned, and the tree-walking members below dereference them.
            Elements = new List<Element>();
            MandatoryElements = new List<Xml_Information>();
            Results = new List<Result>();

            // RootNode supplies the qualified name that every lookup, title and message below is
            // built from.
            RootNode = root;
            // The default occurrence is exactly one (min = max = 1) inside the parent. Subclasses
            // that allow absence or repetition overwrite these after the base constructor runs.
            CardinalityMax = CardinalityMin = (uint)1;
        }

        /// <summary>
        /// Overall Element results based off of Result and its' Elements
        /// </summary>
        public eOverallResult OverallResult
        {
            // Order matters: the element's own Error or Critical results decide first, then any
            // child in Fail. With no children, All over an empty list is true, so a childless
            // element is Pass unless its own results hold a failure or a warning. Each call
            // re-walks the subtree, up to twice per child.
            get
            {
                //If any MandatoryElementTest or CardinalityTest are false, then Fail
                if (Results.Any(res => res.Results == eResult.Error || res.Results == eResult.Critical))
                    return eOverallResult.Fail;
                //Else if any element has a Fail then its' parent has a Fail
                else if (Elements.Any(e => e.OverallResult == eOverallResult.Fail))
                    return eOverallResult.Fail;
                
                //Else if all TestResult are True and none of its own is a Warning, return Pass
                else if (Elements.All(e => e.OverallResult == eOverallResult.Pass) && Results.All(res => res.Results != eResult.Warning))
                    return eOverallResult.Pass;
                else
                    return eOverallResult.Warning;
            }
        }

        /// <summary>
        /// Verdict of this element's own results, without its children.
        /// </summary>
        public eOverallResult OverallResultThisOnly
        {
            get { return ResultMapper.MapToOverallResult(Results); }
        }

        [XmlIgnore]
        public ResultListFormatter ResultsFormatter { get; } = new ResultListFormatter();

        #endregion

        #region Result Methods

        /// <summary>
        /// Generic top level Result and Level 1 caller for all BIR Record/Element Tests and those specific to an element.
        /// </summary>
        public virtual void Test()
        {
            // Children are tested depth-first, before anything a subclass adds after calling base.
            foreach (Element e in Elements)
            {
                e.Test();
            }
        }

        /// <summary>
        /// Prints all the Test Results for the specified Element and its' sub elements.
        /// </summary>
        /// <returns>A string representation of all the Test Results</returns>
        public string PrintResults()
        {
            return PrintResults(false);
        }

        /// <summary>
        /// Prints all the Test Results for the specified Element and its' sub elements.
        /// </summary>
        /// <param name="errorsOnly">Specifies if only errors should be returned, or all results</param>
        /// <returns>A string representation of all the Test Results</returns>
        public string PrintResults(bool errorsOnly)
        {
            // Formats this element's own Results list only; nested elements print through their
            // own ToString.
            return ResultsFormatter.PrintResults(Results, errorsOnly, null, true);
        }

        public string PrintResultsReport()
        {
            return ToString(false);
        }

        /// <summary>
        /// The element's report is its ToString: its own results, then its children's.
        /// </summary>
        public string PrintResultsReport(bool errorsOnly)
        {
            return ToString(errorsOnly);
        }

        /// <summary>
        /// A consistent test naming scheme for all Tests (that apply to BIR/data in general the testPrefix).
        /// </summary>
        /// <param name="testName">The name of the test.</param>
        /// <param name="testPrefix">Any additional text to prefix the test name with.</param>
        /// <returns>Returns a fully qualified Test Name.</returns>
        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // Example: TestTitle "Type4" and testName "4.001-First" give "Type4-4.001-First"
            // without a prefix and "P-Type4-4.001-First" with prefix "P".
            string prefix = testPrefix == null ? string.Empty : string.Format("{0}-", testPrefix);
            return string.Format("{0}{1}-{2}", prefix, TestTitle, testName);
        }

        #endregion

        #region Standard Properties
        /// <summary>
        /// Stores Child XmlElements that should be captured by their more specific Element classes.  Use sparingly, as when a match occurs
        /// the element is removed from its' parent element.
        /// </summary>
        public List<Element> Elements { get; set; }
        /// <summary>
        /// Wrapper for serializing ChildElements.  ChildElements do not serialize when Empty
        /// </summary>
        /// <returns>True if ChildElements is not empty; otherwise, false.</returns>
        public bool ShouldSerializeElements()
        {
            // XmlSerializer calls ShouldSerializeElements by naming convention; returning false
            // leaves Elements out of the output when it is null or empty.
            return Elements != null && Elements.Count > 0;
        }

        /// <summary>
        /// Mandatory leaf node elements that should be present when serializing this element.
        /// </summary>
        [XmlIgnore]
        public List<Xml_Information> MandatoryElements { get; set; }

        /// <summary>
        /// A test prefix to use that represents the element (Ex: <nc:PersonName> = Per)
        /// </summary>
        /// <remarks>Not a constant (const) as some elements such as the Namespace require an instance to retrieve the information.</remarks>
        public virtual string TestTitle { get { return string.Format("<{0}>", RootNode.Name); } }

        /// <summary>
        /// A XmlNode should be stored to retrieve root information.  Should be null if not deserializing.
        /// </summary>
        [XmlIgnore]
        public XmlNode RootNode { get; set; }
        
        /// <summary>
        /// Return the name of the root element in the serialized tree.
        /// </summary>
        public string XmlElementName
        {
            get
            {
                // Unlike GetRootName, this throws when RootNode is null.
                return RootNode.Name;
            }
            // The setter does nothing. It exists because XmlSerializer writes only public
            // read/write properties, and any value read back is discarded.
            set
            {
            }
        }

        /// <summary>
        /// Minimum min occurs value in a schema
        /// </summary>
        [XmlIgnore]
        public uint CardinalityMin { get; set; }

        /// <summary>
        /// Maximum min occurs value in a schema.  To define an unbounded value (in the case of minOccurs = "unbounded", the value would be null.
        /// </summary>
        [XmlIgnore]
        public uint? CardinalityMax { get; set; }

        /// <summary>
        /// Stores the test case results
        /// </summary>
        public List<Result> Results { get; set; }

        /// <summary>
        /// Wrapper for serializing Test Results.  Test Results do not serialize when Empty or a null value.
        /// </summary>
        /// <returns>True if ChildElements is not empty and not a null value; otherwise, false.</returns>
        public bool ShouldSerializeResults()
        {
            return Results != null && Results.Count > 0;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Wraps a call to the stored XmlNode member for the name (i.e. xmlns:i, entity:singleInstance).
        /// </summary>
        /// <returns>The name of the Element, or an empty string if there's no root node (i.e. empty parameterless constructor).</returns>
        public string GetRootName()
        {
            return RootNode == null ? string.Empty : RootNode.Name;
        }

        /// <summary>
        /// Searches an element's info for Elements with the given name
        /// </summary>
        /// <param name="xInfo">The name of the element with its' namespace (i.e. nc:PersonEthicityCode)</param>
        /// <param name="recursive">True if the element should also explore its children;  otherwise, false.</param>
        /// <returns>A list of Element information that matches passed in name.</returns>
        public List<Element> GetElementsByName(Xml_Information xInfo, bool recursive = false)
        {
            // XmlNode.Name is the prefixed name, so a match needs the same prefix the document
            // used, not just the same namespace. Every child must have a RootNode.
            var matchedElements = Elements.Where(e => e.RootNode.Name == xInfo.FullyQualifiedElementName).ToList();
            if (!recursive)
                return matchedElements;

            // Recursive results list the direct matches first, then each child's matches in child
            // order, so they are not in document order.
            foreach (var e in Elements)
                matchedElements.AddRange(e.GetElementsByName(xInfo, true));

            return matchedElements;
        }

        /// <summary>
        /// Searches the element's info for elements with the given name
        /// </summary>
        /// <param name="fullyQualifiedElementName">The name of the element with its' namespace (i.e. nc:PersonEthicityCode)</param>
        /// <param name="recursive">True if the element should also explore its children;  otherwise, false.</param>
        /// <returns>A list of Element information that matches passed in name.</returns>
        public List<Element> GetElementsByName(string fullyQualifiedElementName, bool recursive = false)
        {
            // Same rules as the Xml_Information overload: the prefixed name must match, and direct
            // matches come before descendants.
            var matchedElements = Elements.Where(e => e.RootNode.Name == fullyQualifiedElementName).ToList();
            if (!recursive) return matchedElements;
            
            foreach (var e in Elements)
                matchedElements.AddRange(e.GetElementsByName(fullyQualifiedElementName, true));

            return matchedElements;
        }

        /// <summary>
        /// Returns a list of child elements whose information matches the passed in Xml_Information
        /// </summary>
        /// <typeparam name="T">The type that the list should be cast as.</typeparam>
        /// <param name="xInfo">The Xml_Information that the child element should match.</param>
        /// <param name="recursive">True if the element should also explore its children;  otherwise, false.</param>
        /// <returns>A list of child elements whose information matches the passed in Xml_Information</returns>
        public List<T> GetElementsByNameAndType<T>(Xml_Information xInfo, bool recursive = false)
        {
            // GetRootName is used here, so a child without a RootNode cannot throw. A T that is
            // not an Element never matches.
            var typeMatch = this.Elements.OfType<T>().Where(e => e is Element && (e as Element).GetRootName() == xInfo.FullyQualifiedElementName).ToList();
            if (!recursive)
                return typeMatch;
            
            // Recursion visits every child, not only those of type T, so a T nested under another
            // type is still found.
            foreach (var e in Elements)
                typeMatch.AddRange(e.GetElementsByNameAndType<T>(xInfo, true));

            return typeMatch;
        }

        /// <summary>
        /// Returns a list of child elements whose matches the passed in object
        /// </summary>
        /// <typeparam name="T">The type that the list should be cast as.</typeparam>
        /// <param name="recursive">True if the element should also explore its children;  otherwise, false.</param>
        /// <returns>A list of child elements whose information matches the passed in Xml_Information</returns>
        public List<T> GetElementsByType<T>(bool recursive = false)
        {
            // There is no name filter: every direct child assignable to T is returned, then the
            // descendants when recursive.
            List<T> typeMatch = this.Elements.OfType<T>().ToList();
            if (!recursive)
                return typeMatch;

            foreach (var e in Elements)
                typeMatch.AddRange(e.GetElementsByType<T>(true));

            return typeMatch;
        }

        /// <summary>
        /// Retrieves problems with mandatory fields not being in a record. This searches embedded elements up to the second level mainly for
        /// buisness logic user defines.
        /// </summary>
        /// <returns>A list of missing Mandatory Element problems</returns>
        protected List<string> GetMissingMandatoryElements()
        {
            //Initialize the list of errors to be returned
            List<string> problems = MandatoryElements
                .Where(mandatoryElem => GetElementsByName(mandatoryElem).Count < 1)
                .Select(mandatoryElem => string.Format("<{0}> in <{1}>", mandatoryElem.FullyQualifiedElementName, GetRootName())).ToList();
                
            // Each element checks its mandatory list against its direct children only, giving
            // entries like "<a:X> in <b:Y>". The walk then descends through every nested level.
            // Leaf, undefined and unsupported elements are never checked.
            foreach (var element in Elements.Where(e => 
                !(e is DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements.NiemLeafElement) 
                && !(e is UndefinedElement) 
                && !(e is UnsupportedElement)))
            {
                problems.AddRange(element.GetMissingMandatoryElements());
            }
                
            return problems;
        }

        /// <summary>
        /// Checks the element's children for errors when compared to the XSD-defined cardinality.
        /// </summary>
        /// <returns>A list of errors and messages specifying if there are cardinality errors; otherwise, an empty list when no errors were present.</returns>
        /// <remarks>Assumes that Elements have been parsed and populated from the XmlNodes.</remarks>
        protected List<string> GetCardinalityErrors()
        {
            //Initialize the list of errors to be returned
            List<string> problems = Elements
                .Where(e => !(e is UndefinedElement) && !(e is UnsupportedElement))
                .Select(e => new
                {
                    e, 
                    count = GetElementsByName(e.GetRootName()).Count
                })
                .Where(e => e.count < e.e.CardinalityMin || e.count > e.e.CardinalityMax)
                .Select(e => {
                    // Every sibling sharing a name yields the same message, hence the Distinct.
                    // Comparing a count with a null CardinalityMax yields false, so an unbounded
                    // element never fails on the upper side. Only children that are present are
                    // counted, so an absent element is never reported here.
                    string sentence = "({0}) instances of <{1}> present in <{2}> when ({3}) expected";
                    // Example: three <a:X> children with min 1 and max 2 give "(3) instances of
                    // <a:X> present in <b:Y> when (1 to 2) expected". An unbounded max reads "(1
                    // or more)", and a min equal to the max reads "(1)".
                    return string.Format(sentence, e.count, e.e.GetRootName(), GetRootName(), e.e.CardinalityMin + (e.e.CardinalityMax == null ? " or more" : e.e.CardinalityMin == e.e.CardinalityMax ? string.Empty : " to " + e.e.CardinalityMax));
            }).Distinct().ToList();  //False positives will occur w/out a Distinct      

            // Recursion skips leaf, undefined and unsupported elements, the same set the
            // mandatory-element walk skips.
            IEnumerable<Element> nonNested = Elements.Where(element => 
                !(element is DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements.NiemLeafElement) 
                && !(element is UndefinedElement) 
                && !(element is UnsupportedElement));

            foreach (var element in nonNested)
            {
                problems.AddRange(element.GetCardinalityErrors());
            }
            
            return problems;
        }

        /// <summary>
        /// Returns the total number of results of the specific type for all its elements and their sub elements (i.e. children's children)
        /// </summary>
        /// <param name="type">The type of result to count</param>
        /// <returns>The total number of results of the specific type for all its elements and their sub elements (i.e. children's children).</returns>
        public int TotalResults(eResult type)
        {
            // Counts this element's results plus those of every descendant, at any depth.
            return ResultListAnalysis.GetCountOfResultType(Results, type) + Elements.Sum(ele => ele.TotalResults(type));
        }

        #endregion
    }
}
