/*
 * Represents a TechNotes element of the standard and turns its text into targeting rules.
 * TechNotes gets its text from the base class through GetValueRaw, caches it in Value during
 * PreparseData, and passes that string to two resolvers that are built fresh on every property
 * read. Both resolvers first strip all whitespace, then look for brace-delimited clauses: an
 * AppliesTo list of Field(...) and InformationItem(...) entries, or an
 * AppliesTo{RepeatingInformationItems{...}} list. The duplicate resolver also looks for an
 * AppliesIf list of HasChild, HasParent and HasSibling conditions. The small nested classes parse
 * single entries and drop any that fail, and MatchesConditions tests an XElement against the
 * conditions that remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    /// <summary>
    /// This classess is used to represent Technical Notes in the Standard.
    /// </summary>
    [Serializable]
    public class TechNotes : MrtElement_Abs
    {
        /// <summary>
        /// Captures a parenthesised pair split at a comma: for "(9.010,tot)", group 2 is "9.010"
        /// and group 3 is "tot". Neither part may contain parentheses, but a part may contain a
        /// comma, so in "(1,2,3)" the greedy group 2 takes "1,2" and group 3 takes "3".
        /// </summary>
        private const string RegExFldIdMnemString = @"\((([^()]+),([^()]+))\)"; // ((fldId,mnemString))

        /// <summary>
        /// Backing store for Value. It stays null until PreparseData runs.
        /// </summary>
        private string value;

        /// <summary>
        /// All element handling is done by the base constructor; parseValues is passed through
        /// unchanged.
        /// </summary>
        public TechNotes(XElement techNotes, bool parseValues = true) : base(techNotes, parseValues)
        {
        }

        /// <summary>
        /// Returns the same fixed string as the static ElementName.
        /// </summary>
        public override string ExpectedName
        {
            get { return ElementName; }
        }

        /// <summary>
        /// Runs GetValueRaw again on every read and returns only its success flag. It does not
        /// consult the cached Value, and the extracted text is thrown away.
        /// </summary>
        public override bool HasValidValue
        {
            get
            {
                string outVal;
                return GetValueRaw(out outVal);
            }
        }

        /// <summary>
        /// Every read parses Value again into a new resolver, so keep the result when it is needed
        /// more than once. Value must already be set by PreparseData, because a null string makes
        /// the LINQ Where call in the resolver constructor throw ArgumentNullException.
        /// </summary>
        public XmlPathAppliesToResolver GetXmlPathAppliesToResolver
        {
            get { return new XmlPathAppliesToResolver(Value); }
        }

        /// <summary>
        /// Same cost and precondition as GetXmlPathAppliesToResolver: a new parse of Value on each
        /// read, which throws if Value is still null.
        /// </summary>
        public XmlPathDuplicateResolver GetXmlPathDuplicateResolver
        {
            get { return new XmlPathDuplicateResolver(Value); }
        }

        /// <summary>
        /// Only this class or a subclass can assign it; PreparseData is the place in this file that
        /// does.
        /// </summary>
        public string Value
        {
            get { return value; }
            protected set { this.value = value; }
        }

        /// <summary>
        /// Stores the out value even when GetValueRaw returns false, so Value then holds whatever
        /// the base method left in it.
        /// </summary>
        public override void PreparseData()
        {
            string outVal;
            GetValueRaw(out outVal);
            Value = outVal;
        }

        public static string ElementName
        {
            get { return "TechNotes"; }
        }

        /// <summary>
        /// One Field(...) or InformationItem(...) entry from an AppliesTo list, parsed into its
        /// field identifier, mnemonic, field number and record type.
        /// </summary>
        public class XmlPathAppliesTo
        {
            public enum eXmlPathAppliesToType
            {
                Field,
                InformationItem,
                Invalid
            }

            /// <summary>
            /// Keeps the entry text exactly as passed in, before any parsing.
            /// </summary>
            protected string RawAppliesTo;
            private eXmlPathAppliesToType appliesToType;
            private string fieldIdentifier;
            private uint fieldNum;
            private string mnem;
            private uint recordType;
            public XmlPathAppliesTo(string appliesToEntry)
            {
                RawAppliesTo = appliesToEntry;

                // The type is set from the prefix first. Later checks can only lower it to
                // Invalid, never raise it, so an entry with an unknown prefix stays Invalid even
                // when its parenthesised part parses cleanly.
                if (RawAppliesTo.StartsWith("Field"))
                {
                    AppliesToType = eXmlPathAppliesToType.Field;
                }
                else if (RawAppliesTo.StartsWith("InformationItem"))
                {
                    AppliesToType = eXmlPathAppliesToType.InformationItem;
                }
                else
                {
                    AppliesToType = eXmlPathAppliesToType.Invalid;
                }

                // Takes the first parenthesised pair in the entry, e.g. "Field(9.010,tot)" gives
                // groups "9.010" and "tot". With no pair the entry is Invalid and every other
                // property keeps its default.
                var matchIdAndMnem = Regex.Match(RawAppliesTo, RegExFldIdMnemString); // ((fldId,mnemString))
                if (matchIdAndMnem.Success == false)
                {
                    AppliesToType = eXmlPathAppliesToType.Invalid;
                    return;
                }

                // FieldIdentifier and Mnem are stored before validation, so an entry that fails
                // the checks below still exposes the raw text it was given.
                FieldIdentifier = matchIdAndMnem.Groups[2].Value;
                Mnem = matchIdAndMnem.Groups[3].Value;

                uint recType, fldNum;
                List<string> mnems;
                // The checks short-circuit in order: non-empty identifier, identifier format,
                // field number, record type, then mnemonic list. Only success matters for the
                // parsed mnemonic list, which is not kept.
                if (string.IsNullOrEmpty(FieldIdentifier) || FieldID.FieldIdStringValid(FieldIdentifier) == false
                    || FieldID.TryParseFieldNumber(FieldIdentifier, out fldNum) == false
                    || FieldID.TryParseRecordType(FieldIdentifier, out recType) == false
                    || Mnemonic.TryParseMnems(Mnem, out mnems) == false)
                {
                    AppliesToType = eXmlPathAppliesToType.Invalid;
                    return;
                }

                // Reached only when every check passed. On any failure FieldNum and RecordType
                // stay 0.
                FieldNum = fldNum;
                RecordType = recType;
            }

            public eXmlPathAppliesToType AppliesToType
            {
                get { return appliesToType; }
                protected set { appliesToType = value; }
            }

            public string FieldIdentifier
            {
                get { return fieldIdentifier; }
                protected set { fieldIdentifier = value; }
            }

            public uint FieldNum
            {
                get { return fieldNum; }
                protected set { fieldNum = value; }
            }

            public string Mnem
            {
                get { return mnem; }
                protected set { mnem = value; }
            }

            public uint RecordType
            {
                get { return recordType; }
                protected set { recordType = value; }
            }
        }

        /// <summary>
        /// One bare "(id,mnem)" pair from a RepeatingInformationItems list. It is parsed like
        /// XmlPathAppliesTo, but there is no prefix, and a boolean flag takes the place of a type.
        /// </summary>
        public class XmlPathAppliesToRepeatingInformationItem
        {
            /// <summary>
            /// Defaults to false and is set to true only at the end of a fully successful parse.
            /// </summary>
            public bool IsValid;
            protected string RawAppliesTo;
            private string fieldIdentifier;
            private uint fieldNum;
            private string mnem;
            private uint recordType;

            public XmlPathAppliesToRepeatingInformationItem(string appliesToEntry)
            {
                RawAppliesTo = appliesToEntry;

                // The input is expected to look like "(2.001,loc)": group 2 becomes the field
                // identifier and group 3 the mnemonic string.
                var matchIdAndMnem = Regex.Match(RawAppliesTo, RegExFldIdMnemString); // ((fldId,mnemString))
                if (matchIdAndMnem.Success == false)
                {
                    IsValid = false;
                    return;
                }

                FieldIdentifier = matchIdAndMnem.Groups[2].Value;
                Mnem = matchIdAndMnem.Groups[3].Value;

                uint recType, fldNum;
                List<string> mnems;
                // Same short-circuiting chain as in XmlPathAppliesTo. Any failure leaves FieldNum
                // and RecordType at 0 and IsValid false.
                if (string.IsNullOrEmpty(FieldIdentifier) || FieldID.FieldIdStringValid(FieldIdentifier) == false
                    || FieldID.TryParseFieldNumber(FieldIdentifier, out fldNum) == false
                    || FieldID.TryParseRecordType(FieldIdentifier, out recType) == false
                    || Mnemonic.TryParseMnems(Mnem, out mnems) == false)
                {
                    IsValid = false;
                    return;
                }

                FieldNum = fldNum;
                RecordType = recType;
                IsValid = true;
            }

            public string FieldIdentifier
            {
                get { return fieldIdentifier; }
                protected set { fieldIdentifier = value; }
            }

            public uint FieldNum
            {
                get { return fieldNum; }
                protected set { fieldNum = value; }
            }

            public string Mnem
            {
                get { return mnem; }
                protected set { mnem = value; }
            }

            public uint RecordType
            {
                get { return recordType; }
                protected set { recordType = value; }
            }
        }

        /// <summary>
        /// Extracts AppliesTo targets from tech-note text. It fills either the
        /// field/information-item list or the repeating-item list, never both.
        /// </summary>
        public class XmlPathAppliesToResolver
        {
            /// <summary>
            /// Group 2 is the comma-separated run of Field(...) and InformationItem(...) entries
            /// between the braces. Because .NET treats a brace that does not form a quantifier as a
            /// literal, the braces here match literally.
            /// </summary>
            private const string regExAppliesTo =
                          @"(AppliesTo{((InformationItem\([^()]+\)|Field\([^()]+\))(,(InformationItem\([^()]+\)|Field\([^()]+\)))*)})";

            /// <summary>
            /// Group 2 here still includes the "RepeatingInformationItems{...}" wrapper. The pair
            /// regex later picks the parenthesised items out of it.
            /// </summary>
            private const string regExAppliesToRepeatingInfoItems =
                @"(AppliesTo{(RepeatingInformationItems{(\([^()]+\))(,\([^()]+\))*})})";

            protected List<XmlPathAppliesTo> XmlDuplicateAppliesToList = new List<XmlPathAppliesTo>();

            protected List<XmlPathAppliesToRepeatingInformationItem> XmlDuplicateAppliesToRepeatingInformationItemList =
                new List<XmlPathAppliesToRepeatingInformationItem>();

            protected string RawAppliesString;

            /// <summary>
            /// Whitespace is removed before matching, so "Field( 9.010 , tot )" is read as
            /// "Field(9.010,tot)". The plain AppliesTo form is tried first, and only if it fails is
            /// the repeating form tried. If neither matches, both lists stay empty.
            /// </summary>
            public XmlPathAppliesToResolver(string rawTechNotesString)
            {
                string onlyCharacters = new string(rawTechNotesString.Where(c => !char.IsWhiteSpace(c)).ToArray());

                var matchAppliesTo = Regex.Match(onlyCharacters, regExAppliesTo);
                if (matchAppliesTo.Success)
                {
                    SetAppliesToFieldAndInfoItemLists(matchAppliesTo);
                    return;
                }

                var matchAppliesToRepeating = Regex.Match(onlyCharacters, regExAppliesToRepeatingInfoItems);
                if (matchAppliesToRepeating.Success) { SetAppliesToRepeatingInfoItemList(matchAppliesToRepeating); }
            }

            /// <summary>
            /// Filters to Field entries and returns a new list, so callers cannot change the stored
            /// entries list.
            /// </summary>
            public List<XmlPathAppliesTo> GetAppliesToFields()
            {
                return XmlDuplicateAppliesToList.Where(a => a.AppliesToType == XmlPathAppliesTo.eXmlPathAppliesToType.Field).ToList();
            }

            public List<XmlPathAppliesTo> GetAppliesToInformationItems()
            {
                return XmlDuplicateAppliesToList.Where(a => a.AppliesToType == XmlPathAppliesTo.eXmlPathAppliesToType.InformationItem).ToList();
            }

            public List<XmlPathAppliesToRepeatingInformationItem> GetAppliesToRepeatingInformationItems()
            {
                // Returns a copy for the same reason as the other getters.
                return XmlDuplicateAppliesToRepeatingInformationItemList.ToList();
            }

            private void SetAppliesToFieldAndInfoItemLists(Match matchAppliesTo)
            {
                // Keeps just the list inside the braces, for example
                // "Field(9.010,tot),InformationItem(1.002,ntt)".
                RawAppliesString = matchAppliesTo.Groups[2].Value; // (InformationItem(...)|Field(...))(,(InformationItem(...)|Field(...)))*

                if (string.IsNullOrEmpty(RawAppliesString)) { return; }

                var xmlAppliesToStrings = new List<string>();

                // A run of letters followed by a parenthesised pair. Each match is one whole entry
                // that XmlPathAppliesTo can classify by its prefix.
                string regExAppliesToString = $"{@"[a-zA-Z]+"}{RegExFldIdMnemString}";

                var matchAppliesToString = Regex.Match(RawAppliesString, regExAppliesToString);
                // e.g., "Field(9.010,tot)" -or- "InformationItem(1.002,ntt)"
                if (matchAppliesToString.Success)
                {
                    xmlAppliesToStrings.Add(matchAppliesToString.Value);

                    // Does the given input have more than one "AppliesTo" data pair?
                    while (matchAppliesToString.NextMatch().Success)
                    {
                        matchAppliesToString = matchAppliesToString.NextMatch();
                        xmlAppliesToStrings.Add(matchAppliesToString.Value);
                    }
                }

                // From list of "xmlAppliesToStrings" strings create XmlPathAppliesTo objects and add to the list.
                foreach (var singleString in xmlAppliesToStrings)
                {
                    // Entries that parse as Invalid are dropped without any signal to the caller.
                    var xmlAppliesToItem = new XmlPathAppliesTo(singleString);
                    if (xmlAppliesToItem.AppliesToType != XmlPathAppliesTo.eXmlPathAppliesToType.Invalid)
                    { XmlDuplicateAppliesToList.Add(xmlAppliesToItem); }
                }
            }

            private void SetAppliesToRepeatingInfoItemList(Match matchAppliesToRepeating) // i.e., RepeatingInformationItems
            {
                // The wrapper text contains no parentheses of its own, so the pair regex finds
                // only the listed items.
                RawAppliesString = matchAppliesToRepeating.Groups[2].Value; // RepeatingInformationItems{(...)(,(...))*}

                if (string.IsNullOrEmpty(RawAppliesString)) { return; }

                var xmlAppliesToRepeatingInfItemStrings = new List<string>();

                var matchAppliesToRepInfItemString = Regex.Match(RawAppliesString, RegExFldIdMnemString);
                // e.g., "(2.001,loc)"
                if (matchAppliesToRepInfItemString.Success)
                {
                    xmlAppliesToRepeatingInfItemStrings.Add(matchAppliesToRepInfItemString.Value);

                    // Does the given input have more than one "RepeatingInformationItem" data pair?
                    while (matchAppliesToRepInfItemString.NextMatch().Success)
                    {
                        matchAppliesToRepInfItemString = matchAppliesToRepInfItemString.NextMatch();
                        xmlAppliesToRepeatingInfItemStrings.Add(matchAppliesToRepInfItemString.Value);
                    }
                }

                // From list of "xmlAppliesToStrings" strings create XmlPathAppliesTo objects and add to the list.
                foreach (var singleString in xmlAppliesToRepeatingInfItemStrings)
                {
                    // Items whose identifier or mnemonic fail validation are left out of the list.
                    var xmlAppliesToRepeatingInfItem = new XmlPathAppliesToRepeatingInformationItem(singleString);
                    if (xmlAppliesToRepeatingInfItem.IsValid)
                    { XmlDuplicateAppliesToRepeatingInformationItemList.Add(xmlAppliesToRepeatingInfItem); }
                }
            }
        }

        /// <summary>
        /// One AppliesIf condition: a relation keyword plus the path text inside its parentheses,
        /// which is later read through XmlSinglePathInfo.
        /// </summary>
        public class XmlPathDuplicateCondition
        {
            public enum eXmlConditionType
            {
                HasParent,
                HasChild,
                HasSibling,
                Invalid
            }

            /// <summary>
            /// Group 2 is the text inside the first parenthesis pair. For "HasChild(a/b)" it is
            /// "a/b".
            /// </summary>
            private const string regExCondString =
                @"(\(([^()]+)+\))";

            protected string RawCondition;
            private eXmlConditionType conditionType;
            private string path;

            public XmlPathDuplicateCondition(string conditionString)
            {
                RawCondition = conditionString;

                // As in XmlPathAppliesTo, the type comes from the leading keyword. The path check
                // below can still turn it into Invalid.
                if (RawCondition.StartsWith("HasChild"))
                {
                    ConditionType = eXmlConditionType.HasChild;
                }
                else if (RawCondition.StartsWith("HasSibling"))
                {
                    ConditionType = eXmlConditionType.HasSibling;
                }
                else if (RawCondition.StartsWith("HasParent"))
                {
                    ConditionType = eXmlConditionType.HasParent;
                }
                else
                {
                    ConditionType = eXmlConditionType.Invalid;
                }

                var matchPath = Regex.Match(conditionString, regExCondString);
                // A missing or empty parenthesised part leaves Path as an empty string rather than
                // null.
                Path = matchPath.Success ? matchPath.Groups[2].Value : string.Empty;

                if (string.IsNullOrEmpty(Path)) { ConditionType = eXmlConditionType.Invalid; }
            }

            public eXmlConditionType ConditionType
            {
                get { return conditionType; }
                protected set { conditionType = value; }
            }

            public string Path
            {
                get { return path; }
                protected set { path = value; }
            }
        }

        /// <summary>
        /// Extends the AppliesTo handling with AppliesIf conditions, so an element's surroundings
        /// can be tested before a rule is applied to it.
        /// </summary>
        public class XmlPathDuplicateResolver
        {
            private const string regExAppliesTo =
                          @"(AppliesTo{((InformationItem\([^()]+\)|Field\([^()]+\))(,(InformationItem\([^()]+\)|Field\([^()]+\)))*)})";

            private const string regExAppliesToRepeatingInfoItems =
                @"(AppliesTo{(RepeatingInformationItems{(\([^()]+\))(,\([^()]+\))*})})";

            /// <summary>
            /// Group 2 is the comma-separated run of HasChild, HasParent and HasSibling conditions
            /// between the braces.
            /// </summary>
            private const string regExAppliesIf =
                          @"(AppliesIf{((HasChild\([^()]+\)|HasParent\([^()]+\)|HasSibling\([^()]+\))(,(HasChild\([^()]+\)|HasParent\([^()]+\)|HasSibling\([^()]+\)))*)})";

            protected List<XmlPathAppliesTo> XmlDuplicateAppliesToList = new List<XmlPathAppliesTo>();

            protected List<XmlPathAppliesToRepeatingInformationItem> XmlDuplicateAppliesToRepeatingInformationItemList =
                new List<XmlPathAppliesToRepeatingInformationItem>();

            protected List<XmlPathDuplicateCondition> XmlDuplicateConditionList = new List<XmlPathDuplicateCondition>();

            protected string RawAppliesString;

            /// <summary>
            /// AppliesIf has priority. Text that contains both an AppliesIf clause and an AppliesTo
            /// clause yields only conditions, so the AppliesTo getters return empty lists. The
            /// other two forms are tried in the same order as in XmlPathAppliesToResolver.
            /// </summary>
            public XmlPathDuplicateResolver(string rawTechNotesString)
            {
                string onlyCharacters = new string(rawTechNotesString.Where(c => !char.IsWhiteSpace(c)).ToArray());

                var matchAppliesIf = Regex.Match(onlyCharacters, regExAppliesIf);
                if (matchAppliesIf.Success)
                {
                    SetDuplicateConditionsList(matchAppliesIf);
                    return;
                }

                var matchAppliesTo = Regex.Match(onlyCharacters, regExAppliesTo);
                if (matchAppliesTo.Success)
                {
                    SetAppliesToFieldAndInfoItemLists(matchAppliesTo);
                    return;
                }

                var matchAppliesToRepeating = Regex.Match(onlyCharacters, regExAppliesToRepeatingInfoItems);
                if (matchAppliesToRepeating.Success) { SetAppliesToRepeatingInfoItemList(matchAppliesToRepeating); }
            }

            public List<XmlPathAppliesTo> GetAppliesToFields()
            {
                return
                    XmlDuplicateAppliesToList.Where(a => a.AppliesToType == XmlPathAppliesTo.eXmlPathAppliesToType.Field)
                                             .ToList();
            }

            public List<XmlPathAppliesTo> GetAppliesToInformationItems()
            {
                return
                    XmlDuplicateAppliesToList.Where(
                                                    a =>
                                                    a.AppliesToType
                                                    == XmlPathAppliesTo.eXmlPathAppliesToType.InformationItem)
                                             .ToList();
            }

            public List<XmlPathAppliesToRepeatingInformationItem> GetAppliesToRepeatingInformationItems()
            {
                return XmlDuplicateAppliesToRepeatingInformationItemList.ToList();
            }

            /// <summary>
            /// Every condition must hold, because any failed condition returns false at once. When
            /// proc is supplied, XPaths are built with its namespace map and proc is also passed to
            /// the path matcher.
            /// </summary>
            public bool MatchesConditions(XElement ele, NSMapProcessor proc = null)
            {
                // A resolver with no conditions never matches. This holds for any text that parsed
                // as an AppliesTo form instead of AppliesIf.
                if (XmlDuplicateConditionList == null || !XmlDuplicateConditionList.Any()) { return false; }

                foreach (var cond in XmlDuplicateConditionList)
                {
                    // Built for every condition before the switch, including a condition whose
                    // path goes unused.
                    var pathInfo = new XmlSinglePathInfo(cond.Path);

                    switch (cond.ConditionType)
                    {
                        case XmlPathDuplicateCondition.eXmlConditionType.HasParent:
                            // Only the direct parent is tested. A root element has no parent, so a
                            // HasParent condition always fails for it.
                            var parentEle = ele.Parent;
                            if (parentEle == null) { return false; }

                            var parXPath = proc == null
                                               ? parentEle.GetAbsoluteXPath()
                                               : parentEle.GetAbsoluteXPath(proc.Map);
                            if (!pathInfo.MatchesXElementPath(parXPath, false, proc)) { return false; }

                            break;
                        case XmlPathDuplicateCondition.eXmlConditionType.HasChild:
                            // The emptiness test looks only at direct children, but FoundChild
                            // searches the whole subtree. A HasChild path can therefore match a
                            // grandchild or any deeper descendant.
                            var childEles = ele.Elements().ToList();
                            if (!childEles.Any()) { return false; }

                            var foundChild = FoundChild(proc, childEles, pathInfo);
                            if (!foundChild) { return false; }

                            break;
                        case XmlPathDuplicateCondition.eXmlConditionType.HasSibling:
                            // Siblings on both sides are collected. An element with no siblings at
                            // all fails the condition.
                            var siblingEles = ele.ElementsBeforeSelf().ToList();
                            siblingEles.AddRange(ele.ElementsAfterSelf());
                            if (!siblingEles.Any()) { return false; }

                            var foundSibling = false;
                            foreach (var sibling in siblingEles)
                            {
                                var siblingXPath = proc == null
                                                       ? sibling.GetAbsoluteXPath()
                                                       : sibling.GetAbsoluteXPath(proc.Map);

                                if (pathInfo.MatchesXElementPath(siblingXPath, false, proc))
                                {
                                    foundSibling = true;
                                    break;
                                }
                            }
                            if (!foundSibling) { return false; }

                            break;
                        // SetDuplicateConditionsList never stores an Invalid condition. One added
                        // some other way would be skipped and would not affect the result.
                        case XmlPathDuplicateCondition.eXmlConditionType.Invalid:
                            break;
                    }
                }

                return true;
            }

            /// <summary>
            /// Depth-first, pre-order search: each child is tested, then its whole subtree, before
            /// the next child. It stops at the first match, and recursion depth grows with the
            /// depth of the tree.
            /// </summary>
            private bool FoundChild(NSMapProcessor proc, List<XElement> children, XmlSinglePathInfo pathInfo)
            {
                foreach (var child in children)
                {
                    var chXPath = proc == null ? child.GetAbsoluteXPath() : child.GetAbsoluteXPath(proc.Map);
                    if (pathInfo.MatchesXElementPath(chXPath, false, proc)) { return true; }

                    bool foundInChild = FoundChild(proc, child.Elements().ToList(), pathInfo);
                    if (foundInChild) { return true; }
                }

                return false;
            }

            /// <summary>
            /// Produces the same entries as the NextMatch loop in XmlPathAppliesToResolver, but
            /// collects all matches in one Regex.Matches call.
            /// </summary>
            private void SetAppliesToFieldAndInfoItemLists(Match matchAppliesTo)
            {
                RawAppliesString = matchAppliesTo.Groups[2].Value; // (InformationItem(...)|Field(...))(,(InformationItem(...)|Field(...)))*

                if (string.IsNullOrEmpty(RawAppliesString)) { return; }

                var xmlAppliesToStrings = Regex.Matches(RawAppliesString, $"{@"[a-zA-Z]+"}{RegExFldIdMnemString}")
                                               .Cast<Match>().Select(m => m.Value);

                foreach (var singleString in xmlAppliesToStrings)
                {
                    var xmlAppliesToItem = new XmlPathAppliesTo(singleString);
                    if (xmlAppliesToItem.AppliesToType != XmlPathAppliesTo.eXmlPathAppliesToType.Invalid)
                    { XmlDuplicateAppliesToList.Add(xmlAppliesToItem); }
                }
            }

            private void SetAppliesToRepeatingInfoItemList(Match matchAppliesToRepeating) // i.e., RepeatingInformationItems
            {
                RawAppliesString = matchAppliesToRepeating.Groups[2].Value; // RepeatingInformationItems{(...)(,(...))*}

                if (string.IsNullOrEmpty(RawAppliesString)) { return; }

                // Collects every parenthesised pair inside the RepeatingInformationItems wrapper,
                // for example "(2.001,loc)".
                var xmlAppliesToRepeatingInfItemStrings = Regex.Matches(RawAppliesString, RegExFldIdMnemString)
                                                               .Cast<Match>().Select(m => m.Value);

                foreach (var singleString in xmlAppliesToRepeatingInfItemStrings)
                {
                    var xmlAppliesToRepeatingInfItem = new XmlPathAppliesToRepeatingInformationItem(singleString);
                    if (xmlAppliesToRepeatingInfItem.IsValid)
                    { XmlDuplicateAppliesToRepeatingInformationItemList.Add(xmlAppliesToRepeatingInfItem); }
                }
            }

            /// <summary>
            /// Splits the AppliesIf text into single conditions and keeps only those with a known
            /// keyword and a non-empty path.
            /// </summary>
            private void SetDuplicateConditionsList(Match matchAppliesIf)
            {
                RawAppliesString = matchAppliesIf.Groups[2].Value; // (HasChild(...)|HasParent(...)|HasSibling(...))(,(HasChild(...)|HasParent(...)|HasSibling(...)))*

                if (string.IsNullOrEmpty(RawAppliesString)) { return; }

                // Splitting on commas assumes condition paths contain none. With "HasChild(a,b)",
                // the pieces "HasChild(a" and "b)" both parse as Invalid and are dropped. By
                // contrast, "HasChild(x),HasParent(y)" gives two valid conditions.
                string[] xmlConditionalStrings = RawAppliesString.Split(',');

                foreach (var singleString in xmlConditionalStrings)
                {
                    var xmlCondition = new XmlPathDuplicateCondition(singleString);
                    if (xmlCondition.ConditionType != XmlPathDuplicateCondition.eXmlConditionType.Invalid)
                    { XmlDuplicateConditionList.Add(xmlCondition); }
                }
            }
        }
    }
}
