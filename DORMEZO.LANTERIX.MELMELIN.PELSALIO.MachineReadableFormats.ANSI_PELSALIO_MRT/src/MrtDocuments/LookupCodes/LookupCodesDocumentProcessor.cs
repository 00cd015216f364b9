/*
 * Merges lookup codes, grouped by string key, from the current document with the compiled result
 * of an optional parent processor. The constructor first copies the document's code lists into
 * LookupCodesInCurrentDocument through RefineCurrentDocument, then calls CombineWithParent. That
 * order is required, because the merge reads the current-document dictionary. When there is no
 * usable parent, the current codes become the compiled set. Otherwise the parent's lists are
 * copied, RemoveRow entries strip matching parent codes, and the current codes are layered on top.
 * Matching codes replace the parent's entries, and conflicting duplicates are recorded in
 * ErrorList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes
{
    [Serializable]
    public class LookupCodesDocumentProcessor : IMrtDocumentProcessor
    {
        /// <summary>
        /// Holds the current document's codes by group, before any merge; the constructor assigns a
        /// fresh dictionary again anyway.
        /// </summary>
        public Dictionary<string, List<LookupCode>> LookupCodesInCurrentDocument = new Dictionary<string, List<LookupCode>>();
        public LookupCodesDocumentProcessor(LookupCodesDocument document, LookupCodesDocumentProcessor parentProcessor = null)
        {
            // With a null document the method returns here, so Document, ErrorList, RemoveRows,
            // LookupCodesCompiled and LookupCodesRemovedFromParent all stay null.
            if (document == null) return;
            Document = document;
            ParentProcessor = parentProcessor;
            LookupCodesInCurrentDocument = new Dictionary<string, List<LookupCode>>();
            LookupCodesCompiled = new Dictionary<string, List<LookupCode>>();
            if (Document != null && Document.LookupCodes != null && Document.LookupCodes.ValidMrtSubElementsPresent != null)
            {
                // Only the RemoveRow items among the parsed sub-elements are kept; other
                // sub-element types are filtered out by OfType.
                RemoveRows = Document.LookupCodes.ValidMrtSubElementsPresent.OfType<RemoveRow>().ToList();
            }
            else
            {
                RemoveRows = new List<RemoveRow>();
            }
            LookupCodesRemovedFromParent = new List<LookupCode>();
            ErrorList = new List<MrtException_Abs>();

            RefineCurrentDocument();
            CombineWithParent();
        }

        public LookupCodesDocument Document { get; protected set; }
        public List<MrtException_Abs> ErrorList { get; protected set; }
        /// <summary>
        /// A parent whose compiled dictionary is null or has zero groups counts the same as no
        /// parent, so this processor is treated as the base.
        /// </summary>
        public bool IsBase { get { return ((ParentProcessor == null) || (ParentProcessor.LookupCodesCompiled == null) || (ParentProcessor.LookupCodesCompiled.Count == 0)); } }
        public Dictionary<string, List<LookupCode>> LookupCodesCompiled { get; protected set; }
        public List<LookupCode> LookupCodesRemovedFromParent { get; protected set; }

        public LookupCodesDocumentProcessor ParentProcessor { get; protected set; }
        public List<RemoveRow> RemoveRows { get; protected set; }

        protected void CombineWithParent()
        {
            if (IsBase)
            {
                // The base case shares the very same dictionary instance rather than a copy, so a
                // change to either dictionary shows in both.
                LookupCodesCompiled = LookupCodesInCurrentDocument;
                return;
            }

            LookupCodesCompiled = new Dictionary<string, List<LookupCode>>();

            foreach (var kvp in ParentProcessor.LookupCodesCompiled)
            {
                // Each parent list is copied into a new list, so the removals and additions below
                // never change the parent's compiled lists, though the LookupCode objects
                // themselves are shared.
                LookupCodesCompiled[kvp.Key] = new List<LookupCode>(kvp.Value);
            }

            // The pure list removes at the time the current document is loaded
            foreach (var remove in RemoveRows)
            {
                // Removals apply only to parent codes, because the current document's codes are
                // added afterwards; a group the parent lacks is skipped silently.
                var key = remove.Ele_CodeGroup.Value;
                if (LookupCodesCompiled.ContainsKey(key) == false)
                {
                    continue;
                }

                var currentList = LookupCodesCompiled[key];
                // Matches are collected with ToList before removing, so the list is not changed
                // while it is being enumerated.
                var removeList = currentList.Where(c => remove.EqualToLookupCode(c, true)).ToList();
                foreach (var rem in removeList)
                {
                    currentList.Remove(rem);
                    LookupCodesRemovedFromParent.Add(rem);
                }
            }

            // Now add those from the current document
            foreach (var kvp in LookupCodesInCurrentDocument)
            {
                var key = kvp.Key;
                if (LookupCodesCompiled.ContainsKey(key))
                {
                    foreach (var lookupCode in kvp.Value)
                    {
                        bool isPotentialDuplicate = false;
                        bool isReplacement = false;
                        // The snapshot lets the loop below replace entries in the compiled list
                        // without breaking the enumeration.
                        var currentValues = LookupCodesCompiled[key].Where(c => c.Ele_Code.Value == lookupCode.Ele_Code.Value).ToList();
                        foreach (var cv in currentValues)
                        {
                            if (cv.EqualTo(lookupCode, false, false))
                            {
                                // This mutates the incoming code's own UpdateInfo, carrying the
                                // replaced entry's history forward. Example: a parent has group A
                                // with codes X and Y, a RemoveRow matches Y, and the document has
                                // X2 (EqualTo X) and Z. The result for A holds X2 and Z, and Y
                                // goes to LookupCodesRemovedFromParent.
                                lookupCode.UpdateInfo.UpdateHistoryWithPreviousInfo(cv.UpdateInfo);
                                LookupCodesCompiled[key].Replace(cv, lookupCode);
                                isReplacement = true;
                            }
                            else if (cv.Ele_Code.Value == lookupCode.Ele_Code.Value)
                            {
                                // A same-code entry that is not equal is checked for duplicate
                                // status; any status other than Valid becomes an error and blocks
                                // the add, but the entry is kept rather than thrown.
                                var dupl = cv.GetDuplicateCodeStatus(lookupCode);
                                if (dupl != LookupCode.eCodeDuplicateStatus.Valid)
                                {
                                    var exc = new LookupCodeIsUnpermittedDuplicateException(lookupCode, cv, dupl);
                                    ErrorList.Add(exc);
                                    isPotentialDuplicate = true;
                                }
                            }
                        }
                        // A code that replaced an entry or was flagged is not appended, so the
                        // compiled list does not gain a second copy.
                        if (isPotentialDuplicate || isReplacement) continue;

                        LookupCodesCompiled[key].Add(lookupCode);
                    }
                    continue;
                }

                // Groups new to the compiled set take the current document's list object itself,
                // not a copy.
                LookupCodesCompiled[key] = kvp.Value;
            }
        }


        protected void RefineCurrentDocument()
        {
            // The compiled dictionary is reset here, and CombineWithParent assigns it again
            // afterwards.
            LookupCodesCompiled = new Dictionary<string, List<LookupCode>>();

            // With no code list, LookupCodesInCurrentDocument stays empty, so the compiled set
            // ends up as the parent copy with removals applied, or empty.
            if (Document == null || Document.LookupCodes == null || Document.LookupCodes.LookupCodeList == null) return;

            foreach (var kvp in Document.LookupCodes.LookupCodeList)
            {
                LookupCodesInCurrentDocument[kvp.Key] = kvp.Value;
            }
        }

        #region Debug functions

        /// <summary>
        /// Instance wrapper around the static DocumentType.
        /// </summary>
        public string DocumentTypeName()
        {
            return DocumentType();
        }

        /// <summary>
        /// Groups are listed in key order. Null codes and codes with a null Ele_Code are skipped,
        /// and an empty code value prints as a placeholder. When reportHistory is true, a code
        /// whose UpdateInfo has XmlUpdatePaths also gets its update report in brackets.
        /// </summary>
        public string ReportContentSummary(bool reportHistory = false)
        {
            var sb = new StringBuilder();
            sb.AppendLine(StringMarkup.LineBreakEmbeddedTitle("Linked LookupCode Report", '.', StringMarkup.DefaultWidth));
            if (LookupCodesCompiled == null || LookupCodesCompiled.Count == 0)
            {
                sb.AppendLine("No Linked LookupCodes Found.");
            }
            else
            {
                sb.AppendLine($"Total Code Tables: {LookupCodesCompiled.Count()}");
                sb.AppendLine();
                foreach (var item in LookupCodesCompiled.OrderBy(e => e.Key))
                {
                    sb.AppendLine($"Code Table: {item.Key}");
                    var itemText = reportHistory
                        ? item.Value.Where(c => c != null && c.Ele_Code != null).Select(c =>
                                (!string.IsNullOrEmpty(c.Ele_Code.Value) ? c.Ele_Code.Value : "[**This represents an empty value**]") +
                                (c.UpdateInfo.XmlUpdatePaths.Any()
                                    ? $" [{c.UpdateInfo.Report()}]"
                                    : string.Empty)).ToList()
                                .GetCsvFromList(true)
                        : item.Value.Where(c => c != null && c.Ele_Code != null).Select(c =>
                                !string.IsNullOrEmpty(c.Ele_Code.Value) ? c.Ele_Code.Value : "[**This represents an empty value**]").ToList()
                                .GetCsvFromList(true);
                    sb.AppendLine(itemText);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }
            sb.Append(StringMarkup.LineBreakEmbeddedTitle("END Linked LookupCode Report", '.', StringMarkup.DefaultWidth));
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Returns the element name defined on the LookupCodes type.
        /// </summary>
        public static string DocumentType()
        {
            return LookupCodes.ElementName;
        }
    }
}
