/*
 * Reports a child XML element that its parent MRT element should not contain. The message names
 * both the unexpected XElement and the parent, but only the parent is kept on the exception and
 * exposed through MrtEntities. The child XElement is used solely for the message text.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [System.Serializable]
    public class ElementIsUnexpectedException : MrtException_Abs
    {
        private MrtElement_Abs mrtElement;

        public ElementIsUnexpectedException(MrtElement_Abs parentElement, XElement childXElement) : 
            base(BuildMessage(parentElement, childXElement), MrtException_Abs.eCategory.Error)
        {
            MrtElement = parentElement;
        }

        public ElementIsUnexpectedException(MrtElement_Abs parentElement, XElement childXElement, MrtException_Abs innerException) :
            base(BuildMessage(parentElement, childXElement), innerException)
        {
            MrtElement = parentElement;
        }

        public override List<IMrtEntity> MrtEntities => new List<IMrtEntity> { MrtElement };

        public MrtElement_Abs MrtElement
        {
            get => mrtElement;
            protected set => mrtElement = value;
        }

        public static string BuildMessage(MrtElement_Abs parentElement, XElement unexpectedEle)
        {
            // The same helper name serves both an XElement and an MrtElement_Abs argument, and
            // overload resolution picks by static type. For example, a parent whose location text
            // is P and a child whose text is C gives "P contains unexpected C".
            string eleInError = MrtExceptionUtils.NameAndLocation(unexpectedEle);
            string loc = MrtExceptionUtils.NameAndLocation(parentElement);

            return $"{loc} contains unexpected {eleInError}";
        }
    }
}
