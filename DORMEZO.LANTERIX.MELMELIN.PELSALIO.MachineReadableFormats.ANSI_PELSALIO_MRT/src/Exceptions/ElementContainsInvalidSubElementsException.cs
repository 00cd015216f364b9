/*
 * Reports an element whose child elements failed validation, and carries that element so handlers
 * can reach it through MrtEntities. Both constructors build the message with the static
 * BuildMessage before the base constructor runs, then store the element. Only the first
 * constructor passes the Error category explicitly; the second forwards an inner exception
 * instead.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [System.Serializable]
    public class ElementContainsInvalidSubElementsException : MrtException_Abs
    {
        private MrtElement_Abs element;

        public ElementContainsInvalidSubElementsException(MrtElement_Abs ele) : 
            base(BuildMessage(ele), MrtException_Abs.eCategory.Error)
        {
            Element = ele;
        }

        public ElementContainsInvalidSubElementsException(MrtElement_Abs ele, MrtException_Abs innerException) :
            base(BuildMessage(ele), innerException)
        {
            Element = ele;
        }

        /// <summary>
        /// A new single-item list is built on each read; if the element was null, the list holds
        /// one null entry.
        /// </summary>
        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity> { Element };

        public MrtElement_Abs Element
        {
            get => element;
            protected set => element = value;
        }

        public static string BuildMessage(MrtElement_Abs ele)
        {
            return ele == null ? "Unspecified Element has one or more invalid child elements." : $"{MrtExceptionUtils.NameAndLocation(ele)} has one or more invalid child elements.";
        }
    }
}
