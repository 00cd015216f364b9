/*
 * Reports that an element has one or more invalid attributes without naming which ones. The
 * message is built statically from the element before the base constructor runs. The element is
 * then stored and exposed through MrtEntities as the single related entity. The overload with an
 * inner exception lets a more specific failure be chained beneath this element-level one.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class ElementHasInvalidAttributeException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtElement_Abs element;

        /* Constructors. ******************************************************/
        public ElementHasInvalidAttributeException(MrtElement_Abs ele)
            : base(BuildMessage(ele), eCategory.Error)
        {
            Element = ele;
        }

        public ElementHasInvalidAttributeException(MrtElement_Abs ele, MrtException_Abs innerException)
            : base(BuildMessage(ele), innerException)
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
        public static string BuildMessage(MrtElement_Abs ele)
        {
            // Null is accepted here: the message falls back to a generic wording, and the stored
            // element and the single MrtEntities entry are then null.
            if (ele == null)
                return "Unspecified Element has one or more invalid Attributes.";

            return string.Format(
                "{0} has one or more invalid Attributes.",
                MrtExceptionUtils.NameAndLocation(ele)
            );
        }
    }
}
