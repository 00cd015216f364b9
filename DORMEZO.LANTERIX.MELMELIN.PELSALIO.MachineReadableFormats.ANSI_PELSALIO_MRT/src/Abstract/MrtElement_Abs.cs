using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    /// <summary>
    ///   An MrtElement represent an XML element
    ///   in a MRT-N document.
    /// </summary>
    /// <remarks>This class mirrors the XElement class.</remarks>
    [Serializable]
    public abstract class MrtElement_Abs : IMrtEntity
    {
        #region Attributes

        public List<XAttribute> InvalidAttributesPresent = new List<XAttribute>();
        public List<XAttribute> ValidAttributesPresent = new List<XAttribute>();
        public List<MrtAttribute_Abs> ValidMrtAttributesPresent = new List<MrtAttribute_Abs>();

        protected List<Tuple<string, string>> ConditionallyMandatoryAttributeNamesAndMessages;
        protected List<string> MandatoryAttributeNames;

        #endregion

        #region Sub-Elements

        public List<XElement> InvalidSubElementsPresent = new List<XElement>();
        public List<MrtElement_Abs> ValidMrtSubElementsPresent = new List<MrtElement_Abs>();
        public List<XElement> ValidSubElementsPresent = new List<XElement>();

        protected List<Tuple<string, string>> ConditionallyMandatorySubElementNamesAndMessages;
        protected List<ConditionalForManyElements> ConditionalsForManyElements;
        protected List<Tuple<string, string>> ConditionallySuggestedSubElementNamesAndMessages;
        protected List<string> MandatorySubElementNames;

        #endregion

        #region Constructors

        public class ConditionalForManyElements
        {
            #region Properties

            public List<string> Elements { get; protected set; }
            public string Condition { get; protected set; }
            public bool All { get; protected set; }

            /// <summary>
            ///   Returns either "element" or "elements", as required.
            /// </summary>
            /// <value> The descriptor. </value>
            public string Descriptor
            {
                // Zero or one element both give the singular "element".
                get { return Elements.Count <= 1 ? "element" : "elements"; }
            }

            #endregion

            #region Functions

            /// <summary>
            ///   Returns a text descriptor of the condition tested for when validating
            ///   the presences of required field in the MRT.
            /// </summary>
            /// <remarks>This descriptor is typically embedding inside an exception if thrown.</remarks>
            /// <returns> Text description of the conditionally required field. </returns>
            public string MessageRequirement(MrtElement_Abs parentElement)
            {
                return string.Format(
                    "For {0}: If {1}, then {2} the following elements must be present [{3}].",
                    MrtExceptionUtils.NameAndLocation(parentElement),
                    Condition,
                    Elements.Count == 1 ? string.Empty : All ? "all of" : "at least one of",
                    CsvFormat.GetCsvFromList(Elements, true));
            }

            #endregion

            #region Constructors

            /// <summary>
            ///   Constructor for a list of elements that are conditionally required to be present if
            ///   a specified condition exists.
            /// </summary>
            /// <param name="elementNames"> List of conditionally-required elements </param>
            /// <param name="condition">    Text condition </param>
            /// <param name="all">          true if all must be present, false if only one is required to be present </param>
            public ConditionalForManyElements(List<string> elementNames, string condition, bool all)
            {
                Elements = elementNames;
                Condition = condition;
                All = all;
            }

            #endregion

            #region Members

            /// <summary>
            /// Reports an error in two cases. When All is set, any listed element that is missing
            /// is an error. When All is not set, it is an error only if every listed element is
            /// missing. For example, with Elements {A,B,C} and B missing, the message reads "2 of 3
            /// conditional sub-elements are present." This is an error only when All is set. A null
            /// elementsMissing is treated as nothing missing, so the result is false.
            /// </summary>
            public bool HasError(MrtElement_Abs parentElement, List<string> elementsMissing, out string errorMessage)
            {
                var e = false;

                // Only names that appear in Elements count as missing. Names in elementsMissing
                // that the rule does not list are ignored.
                var theOnesMissing = elementsMissing == null
                    ? new List<string>()
                    : Elements.Where(elementsMissing.Contains).ToList();
                var numPresent = Elements.Count - theOnesMissing.Count;
                // theOnesMissing is a subset of Elements, so the difference is never negative in
                // practice. The clamp keeps the count at zero or above either way.
                if (numPresent < 0)
                    numPresent = 0;
                var presenceMessage = string.Format("{0} of {1} conditional sub-elements are present.",
                    numPresent, Elements.Count);
                if (theOnesMissing.Count != 0)
                {
                    // there are missing, problem if 'all' and not if there is one...
                    if (All)
                    {
                        e = true;
                        presenceMessage = string.Format("{0} Missing elements: [{1}].",
                            presenceMessage, CsvFormat.GetCsvFromList(theOnesMissing, true));
                    }
                    else
                    {
                        // if a requirement wasn't met...
                        if (theOnesMissing.Count == Elements.Count)
                            e = true;
                    }
                }
                // errorMessage is always set, even when no error is returned. Callers should read
                // it only when the result is true.
                errorMessage = string.Format("{0} {1}",
                    MessageRequirement(parentElement),
                    presenceMessage);
                return e;
            }

            #endregion
        }

        /// <summary>
        ///   Initializes a new instance of the MrtElement_Abs class.
        /// </summary>
        /// <param name="xElement">           Valid Ansi 2011 XML element </param>
        /// <param name="parseValue">         if set to <c>true</c> element value is _parsed. </param>
        /// <param name="parseSubElements">   if set to <c>true</c> sub-elements are parsed. </param>
        /// <param name="parseAttributes">    if set to <c>true</c> attributes are parsed. </param>
        /// <param name="logExceptions">      if true exceptions are added to a list rather than being thrown. </param>
        /// <exception cref="T:System.Exception"> Parsing has errors. </exception>
        /// <remarks>
        ///   Note that the validation only validates required aspects of the format.
        /// </remarks>
        protected MrtElement_Abs(XElement xElement,
            bool parseValue = false,
            bool parseSubElements = false,
            bool parseAttributes = false,
            bool logExceptions = false)
        {
            // ExceptionList must exist before any validation step, because LogOrThrowMrtException
            // adds to it.
            ExceptionList = new List<MrtException_Abs>();
            // 
            // Initialize the element.
            // 

            // Set down the XML that we're _parsing.
            //   What comes in is an unvalidated XElement that potentially matches
            //   a specific element in the MRT format.
            XmlElement = xElement;
            LogExceptions = logExceptions;
            // DocumentSource reads XmlElement.Document, so xElement must not be null when this
            // constructor runs. Only a non-empty source path is passed on to MrtElementUpdateInfo.
            UpdateInfo = string.IsNullOrEmpty(DocumentSource(false)) ? new MrtElementUpdateInfo() : new MrtElementUpdateInfo(DocumentSource(false));

            // 
            // Perform validation
            // 

            // Validate Name.
            ValidateName();

            // Values are validated before presence. The presence checks look only at
            // ValidMrtAttributesPresent and ValidMrtSubElementsPresent, which are filled during
            // value validation. Swapping the order would report every item as missing. Skipping
            // value parsing has the same effect, because the presence checks are guarded by the
            // same flags.
            if (parseAttributes)
                // Validate Attribute Values.
                ValidateAttributeValues();

            // Validate SubElement Values
            if (parseSubElements)
                ValidateSubElementValues();

            // Validate that Attributes are all Present (and have valid presence wrt the parent element).
            if (parseAttributes)
                ValidateAttributePresence();

            // Validate that SubElements are all Present (and have valid presence wrt the parent element).
            if (parseSubElements)
                ValidateSubElementPresence();

            // Without parseValue, both the element's own value check and PreparseData are skipped.
            // Derived data filled in PreparseData then stays unset.
            if (!parseValue)
                return;

            // 
            // Parse 
            // 

            // Validate Element Value.
            ValidateValue();

            // Option to preparse value into a datastructure
            Preparse();
        }

        /// <summary>
        ///   Initializes a new instance of the MrtElement_Abs class.
        /// </summary>
        protected MrtElement_Abs()
        {
        }

        #endregion

        #region Boilerplate

        public virtual bool HasValidName
        {
            // Only the local name is compared, so the namespace of the element is not checked.
            get { return XmlElement != null && XmlElement.Name.LocalName == ExpectedName; }
        }

        /// <summary>
        ///   Gets or sets the list of exceptions that this element generated during
        ///   validation.
        /// </summary>
        /// <value> The exception list. </value>
        public List<MrtException_Abs> ExceptionList { get; protected set; }


        /// <summary>
        ///   Gets or sets a value indicating whether exceptions are added to a list
        ///   rather than being thrown.
        /// </summary>
        /// <value> True=Logged, False=Thrown </value>
        public bool LogExceptions { get; protected set; }


        /// <summary>
        ///   Returns UpdateInfo -- information about version, date, and so forth.
        /// </summary>
        /// <value> UpdateInfo </value>
        public MrtElementUpdateInfo UpdateInfo { get; protected set; }


        /// <summary>
        ///   Gets or sets the raw data for this element (i.e., the XML version of it).
        /// </summary>
        /// <value> The XML element. </value>
        public XElement XmlElement { get; protected set; }

        /// <summary>
        ///   Returns the source path and filename for this element.
        /// </summary>
        /// <param name="fileNameOnly"> When true, only returns file and extension rather than full path </param>
        /// <returns> File path and name </returns>
        public string DocumentSource(bool fileNameOnly = false)
        {
            if (XmlElement.Document == null)
                return string.Empty;
            var path = new Uri(XmlElement.Document.BaseUri).LocalPath;
            return fileNameOnly ? System.IO.Path.GetFileName(path) : path;
        }

        /// <summary>
        ///   Get the fully qualified name of this element.
        /// </summary>
        /// <param name="name"> Fully qualified element name that is declared in this element </param>
        /// <returns> True=OK, False=Invalid </returns>
        public bool GetLocalName(out string name)
        {
            name = string.Empty;
            if (XmlElement == null)
                return false;
            name = XmlElement.Name.LocalName;
            return true;
        }

        /// <summary>
        ///   Provides a zero-based line number of where the associated node appears in the source markup file.
        /// </summary>
        /// <param name="lineNum"> Line number </param>
        /// <returns> <c>true</c> if XElement is valid, otherwise <c>false</c></returns>
        public bool LineNumberOfElement(out int lineNum)
        {
            return XmlElement.LineNumberOf(out lineNum);
        }

        /// <summary>
        ///   Validates that the element is of the expected type.
        /// </summary>
        public void ValidateName()
        {
            if (HasValidName)
                return;
            // With LogExceptions false, an ElementNameException is thrown here, and the
            // constructor stops before any other validation.
            LogOrThrowMrtException(new ElementNameException(this));
        }

        #endregion

        #region Utilities

        /// <summary>
        ///   Logs or throws an exception.
        /// </summary>
        /// <remarks> When exceptions are not logged, errors are thrown, and warnings only if requested. </remarks>
        /// <param name="e">              Exception </param>
        /// <param name="throwIfWarning"> if we should throw a warning (default=false) </param>
        protected void LogOrThrowMrtException(MrtException_Abs e, bool throwIfWarning = false)
        {
            // Errors are thrown only when LogExceptions is false. Warnings are thrown only when
            // throwIfWarning is also set; otherwise they are added to ExceptionList. So with
            // LogExceptions false, a warning is still collected rather than raised.
            if (!LogExceptions && (e.Category != MrtException_Abs.eCategory.Warning || throwIfWarning))
            {
                throw e;
            }
            ExceptionList.Add(e);
        }

        /// <summary>
        ///   Returns a descriptor of the element's (source file,element name,attribute type)
        /// </summary>
        /// <remarks> Used to report errors </remarks>
        /// <param name="shorten"> When true shortens filename to filename+ext </param>
        /// <returns> Description of elements location </returns>
        public string Location(bool shorten = false)
        {
            return MrtMessages.Location(this, shorten);
        }

        #endregion

        #region Attribute Functions

        /// <summary>
        ///   Parses the attribute.
        /// </summary>
        /// <remarks>
        ///   Called by [ValidateAttributeValues].  If 'att' is a recognized attribute, it is _parsed and assigned
        ///   to refinedAtt.  If attribute isn't recognized then returns False!
        /// </remarks>
        /// <param name="att">        Attribute to _parse </param>
        /// <param name="refinedAtt"> Concrete form of attribute if _parsed </param>
        /// <returns> True=OK, False=Not Handled </returns>
        protected virtual bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            // The base implementation recognises no attributes. Unless a derived class overrides
            // this, every attribute is skipped, and mandatory attribute checks will then report
            // all mandatory names as missing.
            refinedAtt = null;
            return false;
        }

        /// <summary>
        ///   Gets the expected attribute names that must be present in <b>presence</b> for the <b>parent element's contents</b>  to be valid.
        /// </summary>
        /// 
        /// <returns> Each Tuple contains (attName, descriptionOfCondition) </returns>
        protected virtual void SetConditionallyMandatoryAttributeNames()
        {
            // The Set...Names methods are called just before the matching presence checks, which
            // read the lists without a null check. An override must assign a list, even an empty
            // one, rather than leave it null.
            ConditionallyMandatoryAttributeNamesAndMessages = new List<Tuple<string, string>>();
        }

        /// <summary>
        ///   Gets the attribute names that are required to be present in <b>presence</b> in order for the
        ///   <b>parent element contents</b> to be considered valid. 
        /// </summary>
        /// <returns> Returns a list of the names of mandatory attributes </returns>
        protected virtual void SetMandatoryAttributeNames()
        {
            MandatoryAttributeNames = new List<string>();
        }

        /// <summary>
        ///   Validates that when present, attributes values are valid
        ///   <b>in relation to each other</b>.
        /// </summary>
        /// <remarks> Called after attributes are checked for local validity (character or value type validation) </remarks>
        protected virtual void ValidateInterAttributeValues()
        {
        }

        /// <summary>
        ///   Gets an attribute from the XML. 
        /// </summary>
        /// <param name="name"> locally-qualified, aka, non-namespace-qualified attribute name </param>
        /// <param name="att">  Located XAttribute, null if not found </param>
        /// <returns> True=Found, False=Not Found </returns>
        protected bool GetAttributeRaw(string name, out XAttribute att)
        {
            att = null;
            // A wrong element name yields false and a null attribute, even when the attribute
            // exists in the XML.
            if (!HasValidName)
                return false;
            att = XmlElement.Attribute(name);
            return att != null;
        }

        /// <summary>
        ///   Gets the non-whitespace value of the attribute having the specified name..
        /// </summary>
        /// <param name="name">  The name </param>
        /// <param name="value"> Value (empty if none) </param>
        /// <returns> bool </returns>
        protected bool GetAttributeValueRaw(string name, out string value)
        {
            value = string.Empty;
            if (!HasValidName)
                return false;
            var xAtt = XmlElement.Attribute(name);
            if (xAtt == null)
                return false;
            // An attribute that is present but has an empty value is reported as not found, and
            // value stays empty.
            if (string.IsNullOrEmpty(xAtt.Value))
                return false;
            value = xAtt.Value;
            return true;
        }

        /// <summary>
        ///   Validates that all expected attributes are present.
        /// </summary>
        protected void ValidateAttributePresence()
        {
            // This must be done in two parts, first, all mandatory elements.
            SetMandatoryAttributeNames();
            // The lists are rebuilt on every call, so the rules come from the overrides at the
            // time validation runs.
            SetConditionallyMandatoryAttributeNames();
            ValidateMandatoryAttributesArePresent();
            ValidateConditionallyMandatoryAttributesArePresent();
        }

        /// <summary>
        ///   Validates the values of the attributes present.
        /// </summary>
        protected void ValidateAttributeValues()
        {
            //
            // Refine the Attributes, giving specific
            //   elements a chance to parse the attributes that
            //   are contained in them.
            //
            foreach (var att in XmlElement.Attributes())
            {
                // Check for invalid duplicate first
                if (ValidMrtAttributesPresent.Any(attPresent => attPresent.ExpectedName == att.Name.LocalName))
                {
                    LogOrThrowMrtException(new AttributeIsUnpermittedDuplicateException(this, att));
                    continue;
                }

                // Now check that the attribute has a corresponding value object...
                try
                {
                    // _parse the attribute value into the appropriate XXXX_Exc_Val class.
                    MrtAttribute_Abs refinedAtt;
                    // An attribute the element does not recognise is silently ignored. It goes
                    // into neither the valid nor the invalid list.
                    if (RefineAttribute(att, out refinedAtt))
                    {
                        // If the refinement contains errors, then invalid
                        if (refinedAtt.ExceptionList.Any(e => e.Category == MrtException_Abs.eCategory.Error))
                        {
                            InvalidAttributesPresent.Add(att);
                        }
                        else
                        {
                            // Either there weren't errors, or we were told to ignore them
                            ValidMrtAttributesPresent.Add(refinedAtt);
                            ValidAttributesPresent.Add(att);
                        }
                        // Each of the attribute's own exceptions is re-raised wrapped in this
                        // element. With LogExceptions false, the first error stops the loop and
                        // the constructor.
                        foreach (var e in refinedAtt.ExceptionList)
                        {
                            LogOrThrowMrtException(new ElementHasInvalidAttributeException(this, e));
                        }
                    }
                }
                catch (MrtException_Abs ee)
                {
                    // Unexpected error has occurred, so log it and move on
                    LogOrThrowMrtException(new ElementHasInvalidAttributeException(this, ee));
                }
            }

            // 
            // Perform Inter-Value Attribute Validations
            // 
            try
            {
                // Now that attributes are refined into classes and locally validated, we can perform in inter-element checks
                ValidateInterAttributeValues();
            }
            catch (MrtException_Abs ee)
            {
                // Unexpected error has occurred
                LogOrThrowMrtException(new ElementHasInvalidAttributeException(this, ee));
            }
        }

        /// <summary>
        ///   Validates that conditionally mandatory attributes are present and contain valid values.
        /// </summary>
        protected void ValidateConditionallyMandatoryAttributesArePresent()
        {
            //
            // True if there are any missing conditionally mandatory attributes.
            //
            string tempName = null;
            // A name counts as present only if a valid refined attribute with that local name
            // exists. Attributes that failed validation are treated as missing.
            var missingConditionallyMandatoryAttNamesPresent =
                ConditionallyMandatoryAttributeNamesAndMessages.Where(
                    seNameDescTuple => !ValidMrtAttributesPresent.Any(
                        att =>
                            att.GetLocalName(out tempName) == true && tempName == seNameDescTuple.Item1)).ToList();

            if (missingConditionallyMandatoryAttNamesPresent.Count != 0)
            {
                // All missing names are reported in a single exception rather than one per name.
                LogOrThrowMrtException(
                    new ElementMissingConditionallyMandatoryAttributesException(this,
                        missingConditionallyMandatoryAttNamesPresent));
            }
        }


        /// <summary>
        ///   Validates that required, aka, 'mandatory,' attributes are present and contain valid values.
        /// </summary>
        protected void ValidateMandatoryAttributesArePresent()
        {
            //
            // True if there are any missing mandatory attributes.
            //
            string tempName = null;
            var missingMandatoryAttNames =
                MandatoryAttributeNames.Where(
                    attName => !ValidMrtAttributesPresent.Any(
                        att =>
                            att.GetLocalName(out tempName) == true && tempName == attName)).ToList();

            if (missingMandatoryAttNames.Count != 0)
            {
                LogOrThrowMrtException(new ElementMissingMandatoryAttributesException(this, missingMandatoryAttNames));
            }
        }

        #endregion

        #region SubElement Functions

        /// <summary>
        ///   Returns True if all elements of a given name validate correctly
        /// </summary>
        /// <param name="elementName"> Name of element to check </param>
        /// <returns> True=All Elements Valid, False=At last one error exists </returns>
        public bool AllElementsValid(string elementName = null)
        {
            // A null name always yields true. Otherwise every raw element of that name must have
            // been accepted as valid, and none rejected.
            return elementName == null || (RawElementsFound(elementName).Count == ValidElementsFound(elementName).Count
                                           && InvalidElementsFound(elementName).Count == 0);
        }

        /// <summary>
        ///   Returns a list of all invalid subelements with the given name
        /// </summary>
        /// <param name="elementName"> Name of element to check </param>
        /// <returns> List of invalid sub-elements present </returns>
        public List<XElement> InvalidElementsFound(string elementName)
        {
            return InvalidSubElementsPresent.Where(se => se.Name.LocalName == elementName).ToList();
        }

        /// <summary>
        ///   Returns a list of all sub-elements present
        /// </summary>
        /// <param name="elementName"> Name of element to check </param>
        /// <returns> List of sub-elements present </returns>
        public List<XElement> RawElementsFound(string elementName)
        {
            // First, get all elements as XML
            List<XElement> rawElements;
            // The boolean result is ignored. The list is always non-null and is empty when nothing
            // matches or the name is wrong.
            GetSubElementsRaw(elementName, out rawElements);
            return rawElements;
        }

        /// <summary>
        ///   Returns a list of all sub-elements present
        /// </summary>
        /// 
        /// <returns> List of sub-elements present </returns>
        public List<XElement> RawElementsFound()
        {
            //First, get all elements as XML
            List<XElement> rawSubElements;
            GetSubElementsRaw(out rawSubElements);
            return rawSubElements;
        }

        /// <summary>
        ///   Returns a string containing element search results
        /// </summary>
        /// <param name="sb">          </param>
        /// <param name="elementName"> Name of element </param>
        public void ReportStats(StringBuilder sb, string elementName)
        {
            sb.AppendLine(string.Format("All \"{0}\" Elements Valid: {1}", elementName, AllElementsValid(elementName)));
            sb.AppendLine(string.Format("Number of \"{0}\" Elements Found: {1}", elementName,
                RawElementsFound(elementName).Count));
            // Valid and Invalid counts can add up to less than the raw count. Sub-elements that
            // RefineSubElement does not handle appear in neither list.
            var numValid = ValidElementsFound(elementName).Count();
            var numWarnings = ValidElementsWithWarningsFound(elementName).Count();
            // Append without a newline, so any warning note ends up on the same line as the Valid
            // count.
            sb.Append(string.Format("{0}Valid: {1}", StringMarkup.SmallTab, numValid));
            if (numWarnings != 0)
            {
                sb.AppendLine(string.Format("{0}(warnings present in {1} of {2})", StringMarkup.SmallTab,
                    numWarnings, numValid));
            }
            else
            {
                sb.AppendLine();
            }
            sb.AppendLine(string.Format("{0}Invalid: {1}", StringMarkup.SmallTab,
                InvalidElementsFound(elementName).Count));
        }

        /// <summary>
        /// The listSubElements argument is not read by this method.
        /// </summary>
        public void ReportStats(StringBuilder sb, bool listSubElements = true)
        {
            var list = RawElementsFound();

            // Counts sub-elements per fully qualified name. For example, three "a:X" and one "a:Y"
            // give "a:X Count=3" and "a:Y Count=1".
            var DG = new Dictionary<string, int>();

            foreach (var se in list)
            {
                var name = se.FullyQualifiedName();
                if (DG.ContainsKey(name))
                {
                    DG[se.FullyQualifiedName()]++;
                    continue;
                }
                DG[se.FullyQualifiedName()] = 1;
            }
            sb.AppendLine(string.Format("Number of Sub Elements Found: {0}", list.Count));
            sb.AppendLine(string.Format("Sub Elements: {0}",
                CsvFormat.GetCsvFromList(DG.Select(e => string.Format("{0} Count={1}", e.Key, e.Value)).ToList(), true)));
        }

        /// <summary>
        ///   Returns a list of valid sub-elements
        /// </summary>
        /// <param name="elementName"> Name of element to check </param>
        /// <returns> List of valid sub-elements </returns>
        public List<XElement> ValidElementsFound(string elementName)
        {
            return ValidSubElementsPresent.Where(se => se.Name.LocalName == elementName).ToList();
        }

        /// <summary>
        ///   Returns a list of valid sub-elements that also contain warnings
        /// </summary>
        /// <param name="elementName"> Element Name </param>
        /// <returns> List of valid sub-elements </returns>
        public List<MrtElement_Abs> ValidElementsWithWarningsFound(string elementName)
        {
            string localName = null;
            // Matches by the refined element's local name, and counts only Warning-category
            // exceptions. Elements with errors never reach ValidMrtSubElementsPresent.
            return
                ValidMrtSubElementsPresent.Where(
                    se =>
                        se.GetLocalName(out localName) == true && localName == elementName
                        && se.ExceptionList.Any(e => e.Category == MrtException_Abs.eCategory.Warning)).ToList();
        }

        /// <summary>
        ///   Returns XML for a name sub element.
        /// </summary>
        /// <param name="name"> The name </param>
        /// <param name="ele">  Located sub-element that corresponds to <b>name</b> </param>
        /// <returns> True=OK, False=An error occurred </returns>
        public bool GetSubElementRaw(string name, out XElement ele)
        {
            ele = null;
            if (!HasValidName)
                return false;
            // Returns the first matching child only. Use GetSubElementsRaw when a name may repeat.
            ele = XmlElement.Element(name);
            return ele != null;
        }

        /// <summary>
        ///   Gets the sub elements raw.
        /// </summary>
        /// <param name="name">    The name </param>
        /// <param name="listEle"> List of Located sub-elements that correspond to <b>name</b> </param>
        /// <returns> True=OK, False=An error occurred </returns>
        public bool GetSubElementsRaw(string name, out List<XElement> listEle)
        {
            listEle = new List<XElement>();
            if (!HasValidName)
                return false;
            listEle.AddRange(XmlElement.Elements(name));
            // A false result also means no match was found, not only an invalid element name.
            return listEle.Count != 0;
        }

        /// <summary>
        ///   Gets the sub elements raw.
        /// </summary>
        /// <param name="listEle"> List of elements </param>
        /// <returns> True=OK, False=An error occurred </returns>
        public bool GetSubElementsRaw(out List<XElement> listEle)
        {
            listEle = new List<XElement>();
            if (!HasValidName)
                return false;
            listEle.AddRange(XmlElement.Elements());
            return listEle.Count != 0;
        }

        /// <summary>
        ///   <para>'Refines' a sub-element by instantiating a corresponding object
        ///   that can handle validation of it.</para>
        ///   <para>If the XML element isn't recongized, return FALSE.
        ///   If an expected sub-element isn't recongized (e.g., if it's
        ///   had a make-up applied to it) then an exception is thrown.</para>
        /// </summary>
        /// <param name="subElement"> Element to refine </param>
        /// <param name="refinedEle"> Refined version of element </param>
        /// <returns> True=OK, False=Not Handled </returns>
        protected virtual bool RefineSubElement(XElement subElement, out MrtElement_Abs refinedEle)
        {
            // The base recognises no sub-elements. Without an override, every child is ignored and
            // all mandatory sub-elements will be reported missing.
            refinedEle = null;
            return false;
        }

        /// <summary>
        ///   Prepares list of conditionally-mandatory sub-element name mappings if, when you snag an element,
        ///   certain other sub-elements MUST be present.
        /// </summary>
        /// <returns> List of conditionally-mandatory sub-element names </returns>
        protected virtual void SetConditionallyMandatorySubElementNames()
        {
            ConditionallyMandatorySubElementNamesAndMessages = new List<Tuple<string, string>>();
            // ConditionalsForManyElements is reset together with the single-name rules. An
            // override that replaces this method must assign both lists.
            ConditionalsForManyElements = new List<ConditionalForManyElements>();
        }

        /// <summary>
        ///   Prepares list of conditionally suggested sub-element names if, whenever you snag an element,
        ///   certain other sub-element's presence are recommended
        /// </summary>
        /// 
        /// <returns> List of conditionally-suggested sub-element names </returns>
        protected virtual void SetConditionallySuggestedSubElementNames()
        {
            ConditionallySuggestedSubElementNamesAndMessages = new List<Tuple<string, string>>();
        }

        /// <summary>
        ///   Prepares list of 'mandatory' sub-element names.
        /// </summary>
        /// <remarks>
        ///   This method sets the requirements for sub-element presence. It can be
        ///   defined in a derived class, else returns no mandatory sub-elements.
        /// </remarks>
        /// <returns> List of mandatory sub-element names </returns>
        protected virtual void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>();
        }

        /// <summary>
        ///   Validates that when present, sub-element values are valid
        ///   <b>in relation to each other</b>.
        /// </summary>
        /// <remarks> Called after sub-elements are checked for local validity (character or value type validation) </remarks>
        protected virtual void ValidateInterSubElementValues()
        {
        }

        /// <summary>
        ///   Validates the values of the sub-elements present.
        /// </summary>
        /// <remarks> Subclasses must call from derived constructor. </remarks>
        /// <exception cref="MrtException_Abs"> Error occurred </exception>
        protected virtual void ValidateSubElementValues()
        {
            //
            // Refine the SubElements, giving specific
            //   elements a chance to parse the inner XML.
            //
            foreach (var se in XmlElement.Elements())
            {
                // Every child is refined independently. With LogExceptions true, one bad child
                // does not stop the rest from being checked.
                try
                {
                    MrtElement_Abs refinedEle;
                    if (RefineSubElement(se, out refinedEle))
                    {
                        // if the refinement contains errors, it's completely invalid
                        if (refinedEle.ExceptionList.Any(e => e.Category == MrtException_Abs.eCategory.Error))
                        {
                            InvalidSubElementsPresent.Add(se);
                        }
                        else
                        {
                            // else it wasn't, or we've been told to ignore errors
                            ValidMrtSubElementsPresent.Add(refinedEle);
                            ValidSubElementsPresent.Add(se);
                        }
                        // Each nested exception is wrapped in this element. With LogExceptions
                        // false, the first error from a child ends validation.
                        foreach (var e in refinedEle.ExceptionList)
                        {
                            LogOrThrowMrtException(new ElementContainsInvalidSubElementsException(this, e));
                        }
                    }
                }
                catch (MrtException_Abs ee)
                {
                    // if this was an unexpected error, we want to note it
                    InvalidSubElementsPresent.Add(se);
                    // and log it
                    LogOrThrowMrtException(new ElementContainsInvalidSubElementsException(this, ee));
                }
            }

            // 
            // Perform Inter-Value Sub-Element Validations
            // 
            try
            {
                // now that sub-elements are refinded and locally validated
                // we can move on to more global checks
                ValidateInterSubElementValues();
            }
            catch (MrtException_Abs ee)
            {
                // if this was an unexpected error, we want to note it

                // and log it
                LogOrThrowMrtException(new ElementContainsInvalidSubElementsException(this, ee));
            }
        }

        /// <summary>
        ///   Validates that conditionally mandatory sub-elements are present and contain valid values.
        /// </summary>
        protected void ValidateConditionallyMandatoryElementsArePresent()
        {
            //
            // True if there are any missing conditionally mandatory sub-elements.
            //
            string tempName = null;
            // Presence is judged against valid refined sub-elements only. A sub-element that is
            // present but invalid counts as missing.
            var missingConditionallyMandatorySeNamesPresent =
                ConditionallyMandatorySubElementNamesAndMessages.Where(
                    seNameDescTuple => !ValidMrtSubElementsPresent.Any(
                        vse =>
                            vse.GetLocalName(out tempName) == true && tempName == seNameDescTuple.Item1)).ToList();

            if (missingConditionallyMandatorySeNamesPresent.Count != 0)
            {
                LogOrThrowMrtException(new ElementMissingConditionallyMandatorySubElementsException(this,
                    missingConditionallyMandatorySeNamesPresent));
            }

            //
            // Evalaute conditionally required 'for many elements' elements...
            //

            var seNames = ValidMrtSubElementsPresent.Select(vse => vse.ExpectedName).ToList();
            foreach (var cci in 
                // Go through each special condition and generate a list
                // of elements that aren't in our valid list.  If the condition
                // remains...generate exceptions
                ConditionalsForManyElements)
            {
                // Get the list of elements mentioned in the condition that are missing...
                var missing = cci.Elements.Where(e=>!seNames.Contains(e)).ToList();

                // ...now, evaluate the condition...
                string messageToDisplay;
                // The message produced here is not passed on. The exception is built from the rule
                // and the missing names instead.
                if (!cci.HasError(this, missing,
                    out messageToDisplay)) continue;

                // Generate exception if condition not met...
                LogOrThrowMrtException(new ElementMissingConditionallyMandatorySubElementsException(this, cci, missing));
            }
        }


        /// <summary>
        ///   Validates that conditionally suggested sub-elements are present and contain valid values.
        /// </summary>
        protected void ValidateConditionallySuggestedElementsArePresent()
        {
            //
            // True if there are any missing conditionally suggested sub-elements.
            //
            string tempName = null;
            var missingConditionallySuggestedSeNamesPresent =
                ConditionallySuggestedSubElementNamesAndMessages.Where(
                    seNameDescTuple => !ValidMrtSubElementsPresent.Any(
                        vse =>
                            vse.GetLocalName(out tempName) == true && tempName == seNameDescTuple.Item1)).ToList();

            if (missingConditionallySuggestedSeNamesPresent.Count != 0)
            {
                // Suggested sub-elements are raised as warnings, so with default settings they are
                // always collected and never thrown.
                LogOrThrowMrtException(new ElementMissingConditionallySuggestedSubElementsException(this,
                    missingConditionallySuggestedSeNamesPresent, MrtException_Abs.eCategory.Warning));
            }
        }


        /// <summary>
        ///   Validates that required, aka, 'mandatory,' sub-elements are present and contain valid values.
        /// </summary>
        protected void ValidateMandatoryElementsArePresent()
        {
            //
            // True if there are any missing mandatory sub-elements.
            //
            string tempName = null;
            // Each mandatory name must match at least one valid refined sub-element. Repeats are
            // not limited by this check.
            var missingMandatorySeNames =
                MandatorySubElementNames.Where(
                    seName => !ValidMrtSubElementsPresent.Any(
                        vse =>
                            vse.GetLocalName(out tempName) == true && tempName == seName)).ToList();

            if (missingMandatorySeNames.Count != 0)
            {
                LogOrThrowMrtException(new ElementMissingMandatorySubElementsException(this, missingMandatorySeNames));
            }
        }


        /// <summary>
        ///   Validates that all expected sub-elements are present and contain valid values.
        /// </summary>
        protected void ValidateSubElementPresence()
        {
            // This must be done in two parts, first, all mandatory elements.
            SetMandatorySubElementNames();
            SetConditionallyMandatorySubElementNames();
            SetConditionallySuggestedSubElementNames();
            // Mandatory rules are checked first, then conditional ones, then suggestions. With
            // LogExceptions false, a missing mandatory sub-element throws before the softer checks
            // run.
            ValidateMandatoryElementsArePresent();
            ValidateConditionallyMandatoryElementsArePresent();
            ValidateConditionallySuggestedElementsArePresent();
        }

        #endregion

        #region Abstracts

        public abstract string ExpectedName { get; }
        /// <summary>
        /// Defaults to true, so ValidateValue reports nothing unless a derived class overrides
        /// this.
        /// </summary>
        public virtual bool HasValidValue { get { return true; } }

        public virtual void PreparseData()
        {
        }

        #endregion

        #region Element Methods

        /// <summary>
        ///   Gets the trimmed value of the element.
        /// </summary>
        /// <param name="rawVal">    raw value </param>
        /// <param name="allowEmpty">if set to <c>true</c> empty fields are ok. </param>
        /// <returns> True=OK, False=An error occurred </returns>
        public bool GetValueRaw(out string rawVal, bool allowEmpty = false)
        {
            rawVal = string.Empty;
            if (XmlElement == null)
                return false;
            // The value includes the text of all descendants and is trimmed. Whitespace-only
            // content therefore counts as empty.
            rawVal = XmlElement.Value.Trim();
            // rawVal is still set when an empty value makes the result false.
            return allowEmpty || rawVal.Length != 0;
        }

        /// <summary>
        ///   Gets the trimmed value of the element.
        /// </summary>
        /// <returns> The value raw. </returns>
        /// <param name="allowEmpty"> Allow Empty. </param>
        public string GetValueRaw(bool allowEmpty = false)
        {
            string val;
            // Returns null both for a missing element and for an empty value when empty is not
            // allowed.
            return GetValueRaw(out val, allowEmpty) ? val : null;
        }

        /// <summary>
        ///   Performs the preparsing functions of derived elements.
        /// </summary>
        protected void Preparse()
        {
            this.PreparseData();
        }

        /// <summary>
        ///   Validates the value.
        /// </summary>
        protected void ValidateValue()
        {
            // Only a false HasValidValue produces an ElementValueException. This runs only when
            // parseValue was set.
            if (HasValidValue)
                return;
            LogOrThrowMrtException(new ElementValueException(this));
        }

        #endregion

    }
}
