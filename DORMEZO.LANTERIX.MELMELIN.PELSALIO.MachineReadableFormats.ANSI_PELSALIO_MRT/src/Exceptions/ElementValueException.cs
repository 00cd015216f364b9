/*
 * Reports an element whose own value is missing or invalid, optionally followed by extra text from
 * the caller. All three constructors route through BuildMessage before the base constructor runs,
 * then store the element, which MrtEntities returns as its single entry. The one-argument form
 * leaves the extra text null. Only the third constructor chains an inner MRT exception, and it
 * takes that exception before the extra text.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class ElementValueException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtElement_Abs element;

        /* Constructors. ******************************************************/
        public ElementValueException(MrtElement_Abs ele)
            : base(BuildMessage(ele), eCategory.Error)
        {
            Element = ele;
        }

        public ElementValueException(MrtElement_Abs ele, string additionalMessage)
            : base(BuildMessage(ele, additionalMessage), eCategory.Error)
        {
            Element = ele;
        }

        public ElementValueException(MrtElement_Abs ele, MrtException_Abs innerException, string additionalMessage)
            : base(BuildMessage(ele, additionalMessage), innerException)
        {
            Element = ele;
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

        /* Methods. ***********************************************************/
        public static string BuildMessage(MrtElement_Abs ele, string additionalMessage = null)
        {
            if (ele == null)
                return "Element is null";

            var eRaw = ele.GetValueRaw(true);
            // Null and empty raw values both count as no value, and in that case the parenthesised
            // raw text is left out.
            var isNull = string.IsNullOrEmpty(eRaw);

            // additionalMessage is appended directly with no separator: for raw "x" and extra text
            // " Expected a number." the message ends "contains invalid value (x). Expected a
            // number.", and a null extra adds nothing.
            return string.Format(
                "{0} {1}{2}{3}",
                MrtExceptionUtils.NameAndLocation(ele),
                isNull ? "does not contain a value." : "contains invalid value",
                isNull ? string.Empty : string.Format(" ({0}).", eRaw),
                additionalMessage ?? string.Empty
            );
        }
    }
}
