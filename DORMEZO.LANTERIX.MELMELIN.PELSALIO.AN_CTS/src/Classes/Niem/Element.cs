using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Constants;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Statistics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem
{
    public abstract class Element : ITestable
    {
        #region "Member Variables"

        private List<Element> _elements;
        private List<Xml_Information> _mandatoryElements;
        private XmlNode _rootNode;
        private uint _cardinalityMin;
        private uint? _cardinalityMax;
        private Enumerations.CharacterEncoding.eCharacterEncoding _eCharacterEncodingPresent;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Default Construct
        /// </summary>
        public Element()
        {
        }

        /// <summary>
        /// Constructor initializing the node variable.  Creates variable types expected in all PELSALIO ANSI/NIEM Records
        /// </summary>
        /// <param name="root">XmlNode to be analyzed</param>
        protected Element(XmlNode root)
        {
            // Every element defaults to exactly one occurrence (min 1, max 1). The lists are
            // created here so that the tree walks below can iterate them. The parameterless
            // constructor leaves them null.
            Elements = new List<Element>();
            MandatoryElements = new List<Xml_Information>();
            Results = new List<Result>();
            RootNode = root;
            CardinalityMax = CardinalityMin = 1;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// List of any Elements within this element
        /// </summary>
        public List<Element> Elements
        {
            get { return _elements; }
            set { _elements = value; }
        }

        /// <summary>
        /// List of Xml Elements of Information that are mandatory for this element
        /// </summary>
        [XmlIgnore]
        public List<Xml_Information> MandatoryElements
        {
            get { return _mandatoryElements; }
            set { _mandatoryElements = value; }
        }

        /// <summary>
        /// The Xml Node of this Element
        /// </summary>
        [XmlIgnore]
        public XmlNode RootNode
        {
            get { return _rootNode; }
            set { _rootNode = value; }
        }

        /// <summary>
        /// Gets the Xml root element default namespace (i.e. <PelsalioSchema-v1.0#, <PelsalioTrans#)
        /// </summary>
        public string XmlElementName
        {
            // Unlike GetRootName, this does not allow a null RootNode.
            get { return RootNode.Name; }
        }


        /// <summary>
        /// The minimum amount of times an element should appear within another element
        /// </summary>
        [XmlIgnore]
        public uint CardinalityMin
        {
            get { return _cardinalityMin; }
            set { _cardinalityMin = value; }
        }

        /// <summary>
        /// The maximum amount of times an element should appear within another element
        /// (If null, there is no maximum)
        /// </summary>
        [XmlIgnore]
        public uint? CardinalityMax
        {
            get { return _cardinalityMax; }
            set { _cardinalityMax = value; }
        }

        /// <summary>
        /// A indicator on the type of character encoding the test section is in (UTF-8, UTF-16 BE/LE, UTF-32 BE/LE, unknown, or undetermined)
        /// </summary>
        public Enumerations.CharacterEncoding.eCharacterEncoding CharacterEncodingPresent
        {
            get { return _eCharacterEncodingPresent; }
            set { _eCharacterEncodingPresent = value; }
        }

        /// <summary>
        /// Test Title which should match the Xml Node in amble-1.2.3#
        /// </summary>
        public virtual string TestTitle
        {
            get { return $"<{RootNode.Name}>"; }
        }
        #endregion

        #region "ITestable"

        public List<Result> Results { get; set; }
        
        /// <summary>
        /// Gets the overall result of the TestCat-1.0# field
        /// </summary>
        [XmlIgnore]
        public eOverallResult OverallResult
        {
            // An element with non-null Results, no error or fail result and no children is
            // CONFORMANT, even if Results is empty, because All over an empty list is true.
            // Otherwise NO_CONCLUSION comes only from a null Results or from a child that has no
            // conclusion. Each child's result is computed recursively, and it is evaluated again
            // for the All check.
            get
            {
                //Return no conclusion if it doesn't have any results
                if (Results == null) return eOverallResult.NO_CONCLUSION;

                //Return Nonconformant if it has an error or fail result
                var allResultsFromErrorsAndChildren = Results.ToList();
                
                // Only this element's own results are checked here. Children are judged through
                // their own OverallResult afterwards.
                if (allResultsFromErrorsAndChildren.Any(res => res.Results == eResult.ERROR || res.Results == eResult.FAIL))
                    return eOverallResult.NONCONFORMANT;

                //If any child elements are non-conformant, mark this as returning a nonconformant error
                if (Elements.ToList().Any(e => e.OverallResult == eOverallResult.NONCONFORMANT))
                    return eOverallResult.NONCONFORMANT;

                //If all child elements are conformant, mark this as returning a conformant error
                return Elements.ToList().All(e => e.OverallResult == eOverallResult.CONFORMANT) ? eOverallResult.CONFORMANT
                              : eOverallResult.NO_CONCLUSION;
            }
        }

        /// <summary>
        /// Default test of the current Element and any child Elements
        /// </summary>
        public virtual void Test()
        {
            
            //Test child contained elements
            foreach (var element in this.Elements)
            {
                // The base test only recurses in list order and adds no results of its own.
                element.Test();
            }
        }

        /// <summary>
        /// Prints the we have results
        /// </summary>
        /// <returns>A string containing the results</returns>
        public virtual string PrintResults()
        {
            return PrintResults(false);            
        }

        /// <summary>
        /// Prints the test case results with the option of only printing error results
        /// </summary>
        /// <param name="errorsOnly">Indicate only errors should be contained in the formatted results</param>
        /// <returns>A string containing the results</returns>
        public virtual string PrintResults(bool errorsOnly)
        {
            // Prints only this element's own Results, not those of its children.
            return ResultListFormatter.PrintResults(Results, errorsOnly, null, true);
        }

        /// <summary>
        /// Formats a string to match this tool's test mechanism (i.e. <testPrefix>-3-<TestTitle>-Result)
        /// Example: var testString = TestNameFormat("Result", "3") => "3-<TestTitle>-Result
        /// Example: var testString = TestNameFormat("Result") => "<TestTitle>-Result
        /// </summary>
        /// <param name="testName">The test name (i.e Result, Presence, etc.)</param>
        /// <param name="testPrefix">The test prefix (i.e. AN-2, AN-7, etc.)</param>
        /// <returns>A formatted test string</returns>
        public virtual string TestNameFormat(string testName, string testPrefix = null)
        {
            // Prefix "AN-2", name "Result" and title "<x>" give "AN-2-<x>-Result". A null prefix
            // gives "<x>-Result". An empty prefix still adds the dash, giving "-<x>-Result".
            var testing = testPrefix == null ? string.Empty : $"{testPrefix}-";
            return $"{testing}{TestTitle}-{testName}";
        }

        #endregion

        #region "Serializable Ignores"

        /// <summary>
        /// Indicates that the element should be serialized if it contains data
        /// </summary>
        /// <returns>Boolean if it should be serialized or not</returns>
        public bool ShouldSerializeElements()
        {
            // XmlSerializer finds ShouldSerialize<Property> by name and leaves out a null or empty
            // list. Renaming the property breaks this link.
            return Elements != null && Elements.Count > 0;
        }

        /// <summary>
        /// Indicates that the Results should be serialized if it contains data
        /// </summary>
        /// <returns>Boolean if it should be serialized or not</returns>
        public bool ShouldSerializeResults()
        {
            return Results != null && Results.Count > 0;
        }

        #endregion

        #region "Methods"

        public string PrintResultsReport()
        {
            return PrintResultsReport(false);
        }

        public abstract string PrintResultsReport(bool errorsOnly);

        public abstract string Title { get; }

        /// <summary>
        /// Pushes the element to check for any refinements (i.e. doesn't require aggregation of all elements to determine results)
        /// </summary>
        public virtual void Refine()
        {
            
        }

        #endregion

        #region Helper Methods 

        /// <summary>
        /// Gets the root Xml Element Name
        /// </summary>
        /// <returns>Root Xml Element Name</returns>
        public string GetRootName()
        {
            return RootNode == null ? string.Empty : RootNode.Name;
        }

        /// <summary>
        /// Gets the identified Element that has an matching Xml element name from the Element List
        /// </summary>
        /// <param name="xInfo">Xml Element Name to find</param>
        /// <param name="recursive">Find the Element recursively through the Element Tree</param>
        /// <returns>A matching Element under the current Element in question</returns>
        public List<Element> GetElementsByName(Xml_Information xInfo, bool recursive = false)
        {
            // Matches on the node's qualified name including its prefix. Direct children come
            // first, then each child's matches depth-first. Every child needs a RootNode.
            var items = Elements.Where(e => e.RootNode.Name == xInfo.FullyQualifiedElementName).ToList();
            if (!recursive)
                return items;

            foreach (var element in Elements)
            {
                items.AddRange(element.GetElementsByName(xInfo,true));
            }
            return items;
        }

        /// <summary>
        /// Gets the identified Element that has an matching fully qualified Xml Element Name (Prefix.Name)
        /// </summary>
        /// <param name="fullyQualifiedElementName">Prefix.Name of the Element Name to find</param>
        /// <param name="recursive">Find the Element recursively</param>
        /// <returns>A matching Element with the current Element in question</returns>
        public List<Element> GetElementsByName(string fullyQualifiedElementName, bool recursive = false)
        {
            var items = Elements.Where(e => e.RootNode.Name == fullyQualifiedElementName).ToList();
            if (!recursive)
                return items;

            foreach (var element in Elements)
            {
                items.AddRange(element.GetElementsByName(fullyQualifiedElementName,true));
            }

            return items;
        } 

        /// <summary>
        /// Gets the identified Element that has an matching Xml element name from the Element List
        /// </summary>
        /// <typeparam name="T">The type of items being searched for (Allows for casting across multiple types)</typeparam>
        /// <param name="xInfo">Xml Element Name to find</param>
        /// <param name="recursive">Find the Element recursively through the Element Tree</param>
        /// <returns>A matching Element under the current Element that matches the type casted</returns>
        public List<T> GetElementsByNameAndType<T>(Xml_Information xInfo, bool recursive = false)
        {
            // OfType filters first, so T may be an interface, but only Element instances can match
            // the name. The recursion walks every child, whatever its type.
            var items = Elements.OfType<T>().Where(e => (e is Element && (e as Element).GetRootName() == xInfo.FullyQualifiedElementName)).ToList();
            if (!recursive)
                return items;

            foreach (var element in Elements)
            {
                items.AddRange(element.GetElementsByNameAndType<T>(xInfo, true));
            }
            return items;
        }

        /// <summary>
        /// Gets the identified Element based on  matching the Xml element name from the Element List
        /// </summary>
        /// <typeparam name="T">The type of items being searched for (Allows for casting across multiple types)</typeparam>
        /// <param name="recursive">Find the Element recursively through the Element Tree</param>
        /// <returns>A matching Element under the current Element that matches the type casted</returns>
        public List<T> GetElementsByType<T>(bool recursive = false)
        {
            var items = Elements.OfType<T>().ToList();
            if (!recursive)
                return items;

            foreach (var element in Elements)
            {
                items.AddRange(element.GetElementsByType<T>(true));
            }
            return items;
        }

        /// <summary>
        /// Determines based on the Mandatory Elements for this Element if any are missing
        /// </summary>
        /// <returns>List of missing Xml Elements</returns>
        protected List<string> GetMissingMandatoryElements()
        {
            // Mandatory elements must be direct children, because this lookup is not recursive.
            // Each missing one yields "<name> in <this root>". The recursion then skips leaf,
            // undefined and unsupported elements, so their subtrees are never checked.
            var missingElements = MandatoryElements.Where(mandatoryElem => GetElementsByName(mandatoryElem).ToList().Count < 1).Select(
                mandatoryElem => $"<{mandatoryElem.FullyQualifiedElementName}> in <{GetRootName()}>").ToList();

            foreach (var element in Elements.Where(e => !(e is LeafElement) && !(e is UndefinedElement) && !(e is UnsupportedElement)))
            {
                missingElements.AddRange(element.GetMissingMandatoryElements());
            }
            return missingElements;
        }

        /// <summary>
        /// Determines if this element has the min and max cardinality of child elements (i.e. 8.012 minutiae per <MinutiaDetail>)
        /// </summary>
        protected List<string> GetCardinalityErrors()
        {
            // Each child is counted among its same-named siblings, so n siblings give n identical
            // messages and Distinct keeps one. Only names that are present get counted, so an
            // absent name shows up only through GetMissingMandatoryElements. Three <x> with min 1
            // and max 2 give "(3) instances of <x> present in <y> when (1 to 2) expected". When
            // min equals max (1), it prints "(1)". With no max, it prints "(1 or more)".
            var cardinalityErrors =
                Elements.Where(e => !(e is UndefinedElement) && !(e is UnsupportedElement))
                        .Select(e => new {e, count = GetElementsByName(e.GetRootName()).Count})
                        .Where(b => b.count < b.e.CardinalityMin || (b.e.CardinalityMax != null && b.count > b.e.CardinalityMax))
                        .Select(b => $"({b.count}) instances of <{b.e.GetRootName()}> present in <{GetRootName()}> when ({b.e.CardinalityMin}{(b.e.CardinalityMax != null ? (b.e.CardinalityMin == b.e.CardinalityMax ? string.Empty : " to " + b.e.CardinalityMax) : " or more")}) expected")
                        .Distinct()
                        .ToList();

            
            // Skips the same subtrees as the mandatory check.
            foreach (var element in Elements.Where(element => !(element is LeafElement) && !(element is UndefinedElement) && !(element is UnsupportedElement)))
            {
                cardinalityErrors.AddRange(element.GetCardinalityErrors());
            }
            return cardinalityErrors;
        }

        /// <summary>
        /// Sums up the total amount of errors identified at this point and any 
        /// </summary>
        /// <param name="type">Result type to sum up (Error, Fail, etc.)</param>
        /// <returns>A total sum of errors from the current element and any child elements</returns>
        public int TotalResults(eResult type)
        {
            // Counts this element and every descendant.
            return ResultListAnalysis.GetCountOfResultType(this.Results, type) +
                   Elements.Sum((ele) => ele.TotalResults(type));
        }

        /// <summary>
        /// Walks the tree of records and sets the character encoding
        /// </summary>
        public void SetCharacterEncoding()
        {
            // Pushes this element's value down the whole tree and overwrites each descendant's own
            // value, so it must be set on the top element first.
            foreach (var element in this.Elements)
            {
                element.CharacterEncodingPresent = this.CharacterEncodingPresent;
                element.SetCharacterEncoding();
            }
        }

        #endregion
    }
}
