/*
 * Reports an element that lacks attributes which become mandatory only under some condition. Each
 * missing entry pairs an attribute name (Item1) with the condition that makes it mandatory
 * (Item2). The list is stored as given and is also turned into the message by the static
 * BuildMessage before the base constructor runs. MrtEntities exposes only the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [System.Serializable]
    public class ElementMissingConditionallyMandatoryAttributesException : MrtException_Abs
    {
        private List<Tuple<string, string>> conditionalMissingAttributes;
        private MrtElement_Abs element;

        public ElementMissingConditionallyMandatoryAttributesException(MrtElement_Abs ele, List<Tuple<string, string>> missing) : 
            base(BuildMessage(ele, missing), MrtException_Abs.eCategory.Error)
        {
            Element = ele;
            ConditionalMissingAttributes = missing;
        }

        public ElementMissingConditionallyMandatoryAttributesException(MrtElement_Abs ele, List<Tuple<string, string>> missing, MrtException_Abs innerException) :
            base(BuildMessage(ele, missing), innerException)
        {
            Element = ele;
            ConditionalMissingAttributes = missing;
        }

        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity> { Element };

        public List<Tuple<string, string>> ConditionalMissingAttributes
        {
            get => conditionalMissingAttributes;
            protected set => conditionalMissingAttributes = value;
        }

        public MrtElement_Abs Element
        {
            get => element;
            protected set => element = value;
        }

        public static string BuildMessage(MrtElement_Abs ele, List<Tuple<string, string>> condMissing)
        {
            // Count is read before any null check, so condMissing must not be null. The wording
            // follows the count: entries (x, c1) and (y, c2) give "... attributes: (...)." with
            // one bracketed pair per entry, while an empty list yields "attribute" and ends in a
            // bare period.
            string attribMssg = condMissing.Count <= 1 ? "attribute" : "attributes";
            string condList = CsvFormat.GetCsvFromList(condMissing.Select(cm => $"[Attribute: {cm.Item1}, Mandatory Condition: {cm.Item2}]").ToList(), true);
            string condListMssg = condMissing.Count == 0 ? "." : $": ({condList}).";
            if (ele == null)
            {
                // Only this branch adds the article, and only for zero or one entry, giving for
                // example "Unspecified Element is missing a conditionally mandatory attribute."
                return $"Unspecified Element is missing {(condMissing.Count <= 1 ? "a " : string.Empty)}conditionally mandatory {attribMssg}{condListMssg}";
            }
            return
                $"{MrtExceptionUtils.NameAndLocation(ele)} is missing conditionally mandatory {attribMssg}{condListMssg}";
        }
    }
}
