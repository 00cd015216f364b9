/*
 * Reports an element that lacks one or more mandatory child elements, listed by name. Both
 * constructors format the message with the static BuildMessage ahead of the base constructor. They
 * then keep the element and the list of missing names for handlers, and MrtEntities returns the
 * element as its sole entry.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [System.Serializable]
    public class ElementMissingMandatorySubElementsException : MrtException_Abs
    {
        private MrtElement_Abs ele;
        private List<string> missingSubElements;

        public ElementMissingMandatorySubElementsException(MrtElement_Abs element, List<string> missing) : 
            base(BuildMessage(element, missing), MrtException_Abs.eCategory.Error)
        {
            Ele = element;
            MissingSubElements = missing;
        }

        public ElementMissingMandatorySubElementsException(MrtElement_Abs element, List<string> missing, MrtException_Abs innerException) :
            base(BuildMessage(element, missing), innerException)
        {
            Ele = element;
            MissingSubElements = missing;
        }

        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity> { Ele };

        public MrtElement_Abs Ele
        {
            get => ele;
            protected set => ele = value;
        }

        public List<string> MissingSubElements
        {
            get => missingSubElements;
            protected set => missingSubElements = value;
        }

        public static string BuildMessage(MrtElement_Abs ele, List<string> missing)
        {
            // Count is read before the null check on ele, so missing must be non-null. For names A
            // and B the result is "<element text> is missing mandatory child elements: (<A and B
            // as formatted by GetCsvFromList>).". A single name uses "element", and an empty list
            // ends the sentence with a period and no list.
            string eleMssg = missing.Count <= 1 ? "element" : "elements";
            string list = CsvFormat.GetCsvFromList(missing, true);
            string listMssg = missing.Count == 0 ? "." : $": ({list}).";
            if (ele == null)
            {
                return $"Unspecified Element is missing mandatory child {eleMssg}{listMssg}";
            }
            return $"{MrtExceptionUtils.NameAndLocation(ele)} is missing mandatory child {eleMssg}{listMssg}";
        }

    }
}
