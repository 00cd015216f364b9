/*
 * Reports an element that is missing child elements which are mandatory only under some condition,
 * and offers two ways to build the message. The pair-list constructors store the (element name,
 * condition) pairs and format them here. The ConditionalForManyElements constructors hand the text
 * to that conditional and leave ConditionalMissingSubElements unset, so it reads null for
 * exceptions built that way. Every constructor stores the element, which MrtEntities returns as
 * its only entry.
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
    public class ElementMissingConditionallyMandatorySubElementsException : MrtException_Abs
    {
        private List<Tuple<string, string>> conditionalMissingSubElements;
        private MrtElement_Abs element;

        public ElementMissingConditionallyMandatorySubElementsException(MrtElement_Abs ele, List<Tuple<string, string>> missing) : 
            base(BuildMessage(ele, missing), MrtException_Abs.eCategory.Error)
        {
            Element = ele;
            ConditionalMissingSubElements = missing;
        }

        public ElementMissingConditionallyMandatorySubElementsException(MrtElement_Abs ele, List<Tuple<string, string>> missing, MrtException_Abs innerException) :
            base(BuildMessage(ele, missing), innerException)
        {
            Element = ele;
            ConditionalMissingSubElements = missing;
        }

        /// <summary>
        /// The missing names are passed to the conditional only to build the message; they are not
        /// kept on the exception.
        /// </summary>
        public ElementMissingConditionallyMandatorySubElementsException(MrtElement_Abs ele, MrtElement_Abs.ConditionalForManyElements conditional, List<string> missingElements) :
            base(BuildMessage(ele, conditional, missingElements), MrtException_Abs.eCategory.Error)
        {
            Element = ele;
        }

        public ElementMissingConditionallyMandatorySubElementsException(MrtElement_Abs ele, MrtElement_Abs.ConditionalForManyElements conditional, List<string> missingElements, MrtException_Abs innerException) :
            base(BuildMessage(ele, conditional, missingElements), innerException)
        {
            Element = ele;
        }

        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity> { Element };

        public List<Tuple<string, string>> ConditionalMissingSubElements
        {
            get => conditionalMissingSubElements;
            protected set => conditionalMissingSubElements = value;
        }

        public MrtElement_Abs Element
        {
            get => element;
            protected set => element = value;
        }

        public static string BuildMessage(MrtElement_Abs ele, List<Tuple<string, string>> condMissing)
        {
            // Same wording rules as the attribute variant: two pairs give "child elements:
            // ([Element: a, Mandatory Condition: c], ...)." and an empty list gives "child
            // element." with no list. condMissing must not be null because Count is read first.
            string eleMssg = condMissing.Count <= 1 ? "element" : "elements";
            string condList = CsvFormat.GetCsvFromList(condMissing.Select(cm => $"[Element: {cm.Item1}, Mandatory Condition: {cm.Item2}]").ToList(), true);
            string condListMssg = condMissing.Count == 0 ? "." : $": ({condList}).";
            if (ele == null)
            {
                return $"Unspecified Element is missing {(condMissing.Count <= 1 ? "a " : string.Empty)}conditionally mandatory child {eleMssg}{condListMssg}";
            }
            return
                $"{MrtExceptionUtils.NameAndLocation(ele)} is missing conditionally mandatory child {eleMssg}{condListMssg}";
        }

        public static string BuildMessage(MrtElement_Abs ele,
            MrtElement_Abs.ConditionalForManyElements conditional, List<string> missing)
        {
            // The boolean result of HasError is discarded. Only the text it writes to the out
            // parameter becomes the exception message, so the conditional owns that wording.
            conditional.HasError(ele, missing, out string mssg);
            return mssg;
        }

    }
}
