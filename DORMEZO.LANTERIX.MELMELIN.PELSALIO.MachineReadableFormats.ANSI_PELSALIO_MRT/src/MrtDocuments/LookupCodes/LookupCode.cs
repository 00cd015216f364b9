/*
 * Represents one lookup-code entry, with one typed property per recognised child: code table,
 * code, description, code group, primary description, open issues and notes. RefineSubElement
 * fills these properties, and the four listed in SetMandatorySubElementNames are required. EqualTo
 * decides whether two entries carry the same content. GetDuplicateCodeStatus classifies two
 * entries that share a code, and the LookupCodes collection uses it to reject conflicting entries
 * within one code table. Both comparison methods read Value from the mandatory properties without
 * null checks, so they expect entries whose mandatory children were parsed.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements;
using Description = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Description;
using Notes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Notes;
using OpenIssues = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.OpenIssues;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes
{
    [Serializable]
    public class LookupCode : MrtElement_Abs
    {
        /// <summary>
        /// Results of GetDuplicateCodeStatus; Valid means the two entries share code and table but
        /// may coexist, while each Invalid value names the rule that was broken.
        /// </summary>
        public enum eCodeDuplicateStatus
        {
            NotADuplicate,
            DuplicateButNotInSameCodeTable,
            InvalidSameDescriptionInSameCodeGroup,
            InvalidSameCodeGroupNoPrimaryDescription,
            InvalidPrimaryDescriptionSetOnBoth,
            Valid
        };
        public const string EmptyValue = "[**This represents an empty value**]";
        public LookupCode(XElement recordDesc, bool parseSubElements = true) : base(recordDesc, false, parseSubElements, false, false)
        {
        }
        public LookupCode() { }

        public override string ExpectedName { get { return ElementName; } }
        public static string ElementName { get { return "LookupCode"; } }
        
        Code code;
        public Code Ele_Code { get { return code; } protected set{ code = value; } }
        CodeGroup codeGroup;
        public CodeGroup Ele_CodeGroup { get { return codeGroup; } protected set{ codeGroup = value; } }
        CodeTable codeTable;
        public CodeTable Ele_CodeTable { get { return codeTable; } protected set{ codeTable = value; } }
        Description description;
        public Description Ele_Description { get { return description; } protected set{ description = value; } }
        Notes notes;
        public Notes Ele_Notes { get { return notes; } protected set{ notes = value; } }
        OpenIssues openIssues;
        public OpenIssues Ele_OpenIssues { get { return openIssues; } protected set{ openIssues = value; } }
        PrimaryDescription primaryDescription;
        public PrimaryDescription Ele_PrimaryDescription { get { return primaryDescription; } protected set{ primaryDescription = value; } }

        /// <summary>
        /// Compares code table, code, description, code group and primary description; code groups
        /// count as equal when both are absent or both hold the same value. Open issues and notes
        /// are compared only when the matching flag is set, again treating two absent elements as
        /// equal, so by default two entries differing only in notes are equal.
        /// </summary>
        public bool EqualTo(LookupCode compareTo, bool includeOpenIssues = false, bool includeNotes = false)
        {
            if (compareTo == null)
            {
                return false;
            }
            // Primary-description values go through BooleanValuesEqual rather than a plain string
            // comparison.
            bool primaryDescripAreEqual = Ele_PrimaryDescription.Value.BooleanValuesEqual(compareTo.Ele_PrimaryDescription.Value);
            bool codeGrpIsEqual = Ele_CodeGroup == null && compareTo.Ele_CodeGroup == null || Ele_CodeGroup != null && compareTo.Ele_CodeGroup != null && Ele_CodeGroup.Value == compareTo.Ele_CodeGroup.Value;
            return Ele_CodeTable.Value == compareTo.Ele_CodeTable.Value &&
                   Ele_Code.Value == compareTo.Ele_Code.Value &&
                   Ele_Description.Value == compareTo.Ele_Description.Value &&
                   primaryDescripAreEqual && codeGrpIsEqual &&
                   (!includeOpenIssues || 
                       Ele_OpenIssues == null && compareTo.Ele_OpenIssues == null ||
                         (Ele_OpenIssues != null && compareTo.Ele_OpenIssues != null &&
                          Ele_OpenIssues.Value == compareTo.Ele_OpenIssues.Value)) &&
                   (!includeNotes ||
                       Ele_Notes == null && compareTo.Ele_Notes == null ||
                         (Ele_Notes != null && compareTo.Ele_Notes != null && Ele_Notes.Value == compareTo.Ele_Notes.Value));
        }

        /// <summary>
        /// Checks run in a fixed order: a different code gives NotADuplicate, a different code
        /// table gives DuplicateButNotInSameCodeTable, and only then are description, code group
        /// and primary description examined. A null argument also gives NotADuplicate.
        /// </summary>
        public eCodeDuplicateStatus GetDuplicateCodeStatus(LookupCode compareTo)
        {
            if (compareTo == null)
            {
                return eCodeDuplicateStatus.NotADuplicate;
            }

            bool codesAreEqual = Ele_Code.Value == compareTo.Ele_Code.Value;
            if (!codesAreEqual)
            {
                return eCodeDuplicateStatus.NotADuplicate;
            }
            bool codeTablesAreEqual = Ele_CodeTable.Value == compareTo.Ele_CodeTable.Value;
            if (!codeTablesAreEqual)
            {
                return eCodeDuplicateStatus.DuplicateButNotInSameCodeTable;
            }

            bool descriptionsAreEqual = Ele_Description.Value == compareTo.Ele_Description.Value;
            bool codeGroupsAreEqual = Ele_CodeGroup == null && compareTo.Ele_CodeGroup == null || Ele_CodeGroup != null && compareTo.Ele_CodeGroup != null && Ele_CodeGroup.Value == compareTo.Ele_CodeGroup.Value;
            // True only when both primary descriptions are in XDoc_Util.BooleanValuesTrue; the
            // next line uses exclusive or, so it is true when exactly one of them is.
            bool oneOfThePrimaryDescripsIsOnAndNotBoth = XDoc_Util.BooleanValuesTrue.Contains(Ele_PrimaryDescription.Value) && XDoc_Util.BooleanValuesTrue.Contains(compareTo.Ele_PrimaryDescription.Value);
            bool oneOfThePrimaryDescriptionIsNotOn = XDoc_Util.BooleanValuesTrue.Contains(Ele_PrimaryDescription.Value) ^ XDoc_Util.BooleanValuesTrue.Contains(compareTo.Ele_PrimaryDescription.Value);//exactly one

            // The both-primary test comes before any description or group test, so it decides the
            // result even when descriptions and groups differ.
            if (oneOfThePrimaryDescripsIsOnAndNotBoth)
            {
                return eCodeDuplicateStatus.InvalidPrimaryDescriptionSetOnBoth;
            }
            // Example, same code and table: equal descriptions, both groups absent, neither
            // primary gives InvalidSameDescriptionInSameCodeGroup; different descriptions, same
            // absent groups, neither primary gives InvalidSameCodeGroupNoPrimaryDescription, and
            // making exactly one primary turns that into Valid. Entries in different code groups
            // fall through to Valid whether or not their descriptions match.
            if (descriptionsAreEqual)
            {
                if (codeGroupsAreEqual)
                {
                    return eCodeDuplicateStatus.InvalidSameDescriptionInSameCodeGroup;
                }
            }
            else
            {
                if (codeGroupsAreEqual)
                {
                    if (!oneOfThePrimaryDescriptionIsNotOn)
                    {
                        return eCodeDuplicateStatus.InvalidSameCodeGroupNoPrimaryDescription;   
                    }
                }
            }
            return eCodeDuplicateStatus.Valid;
        }
        /// <summary>
        /// Each recognised child is stored in its own property; a second child with the same name
        /// replaces the first, so the last one wins. Any other name goes to LogOrThrowMrtException
        /// and returns false with a null result.
        /// </summary>
        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null || ele.Name.LocalName == null)
            {
                return false;
            }

            if (ele.LocalNameEquals(CodeTable.ElementName))
            {
                Ele_CodeTable = new CodeTable(ele);
                refinedEle = Ele_CodeTable;
            }
            else if (ele.LocalNameEquals(Code.ElementName))
            {
                Ele_Code = new Code(ele);
                refinedEle = Ele_Code;
            }
            else if (ele.LocalNameEquals(Description.ElementName))
            {
                Ele_Description = new Description(ele);
                refinedEle = Ele_Description;
            }
            else if (ele.LocalNameEquals(CodeGroup.ElementName))
            {
                Ele_CodeGroup = new CodeGroup(ele);
                refinedEle = Ele_CodeGroup;
            }
            else if (ele.LocalNameEquals(PrimaryDescription.ElementName))
            {
                Ele_PrimaryDescription = new PrimaryDescription(ele);
                refinedEle = Ele_PrimaryDescription;
            }
            else if (ele.LocalNameEquals(OpenIssues.ElementName))
            {
                Ele_OpenIssues = new OpenIssues(ele);
                refinedEle = Ele_OpenIssues;
            }
            else if (ele.LocalNameEquals(Notes.ElementName))
            {
                Ele_Notes = new Notes(ele);
                refinedEle = Ele_Notes;
            }
            else
            {
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            
            return true;
        }
        protected override void SetConditionallyMandatorySubElementNames() { base.SetConditionallyMandatorySubElementNames(); }
        /// <summary>
        /// Only these four are required; code group, open issues and notes are optional, which is
        /// why the comparison methods null-check just those three.
        /// </summary>
        protected override void SetMandatorySubElementNames() { MandatorySubElementNames = new List<string> { CodeTable.ElementName, SubElements.Code.ElementName, MrtDocuments.Common.Description.ElementName, SubElements.PrimaryDescription.ElementName }; }
    }
}
