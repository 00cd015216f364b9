/*
 * Reports an element that lacks one or more mandatory attributes and keeps the list of missing
 * attribute names. The message is built statically from the element and the list before the base
 * constructor runs. The element and the list are then stored, and MrtEntities returns the element
 * alone. The list reference is stored as given, so later changes the caller makes to it show
 * through MissingAttributes.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class ElementMissingMandatoryAttributesException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtElement_Abs element;
        private List<string> missingAttributes;

        /* Constructors. ******************************************************/
        public ElementMissingMandatoryAttributesException(MrtElement_Abs ele, List<string> missing)
            : base(BuildMessage(ele, missing), eCategory.Error)
        {
            Element = ele;
            MissingAttributes = missing;
        }

        public ElementMissingMandatoryAttributesException(MrtElement_Abs ele, List<string> missing, MrtException_Abs innerException)
            : base(BuildMessage(ele, missing), innerException)
        {
            Element = ele;
            MissingAttributes = missing;
        }

        /* Properties. ********************************************************/
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity> { Element }; }
        }

        public MrtElement_Abs Element
        {
            get { return element; }
            protected set { element = value; }
        }

        public List<string> MissingAttributes
        {
            get { return missingAttributes; }
            protected set { missingAttributes = value; }
        }

        /* Methods. ***********************************************************/
        public static string BuildMessage(MrtElement_Abs ele, List<string> missing)
        {
            // missing is read before the element is checked, so it must not be null. The singular
            // covers zero and one name: an empty list gives "is missing mandatory attribute.", one
            // name gives "attribute: (...).", and two or more give "attributes: (...)." with the
            // CSV text of the list inside the parentheses.
            var atts = missing.Count <= 1 ? "attribute" : "attributes";
            var attList = CsvFormat.GetCsvFromList(missing, true);
            var missingAttsMsg = missing.Count == 0
                ? "."
                : string.Format(": ({0}).", attList);

            // A null element keeps the attribute details but replaces the name and location with a
            // generic subject.
            if (ele == null)
                return string.Format("Unspecified element is missing mandatory {0}{1}", atts, missingAttsMsg);

            return string.Format(
                "{0} is missing mandatory {1}{2}",
                MrtExceptionUtils.NameAndLocation(ele),
                atts,
                missingAttsMsg
            );
        }
    }
}
