/*
 * Reports an element whose name differs from the name it was expected to have. The message is
 * formed statically before the base constructor runs. The element is then stored and returned as
 * the only entry of MrtEntities, and the second constructor chains an inner MRT exception.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class ElementNameException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtElement_Abs mrtElement;

        /* Constructors. ******************************************************/
        public ElementNameException(MrtElement_Abs mrtElement)
            : base(BuildMessage(mrtElement), eCategory.Error)
        {
            MrtElement = mrtElement;
        }

        public ElementNameException(MrtElement_Abs mrtElement, MrtException_Abs innerException)
            : base(BuildMessage(mrtElement), innerException)
        {
            MrtElement = mrtElement;
        }

        /* Properties. ********************************************************/
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity> { MrtElement }; }
        }

        public MrtElement_Abs MrtElement
        {
            get { return mrtElement; }
            protected set { mrtElement = value; }
        }

        /* Methods. ***********************************************************/
        public static string BuildMessage(MrtElement_Abs ele)
        {
            if (ele == null)
                return "Element is null";

            // The subject is built from the location alone rather than NameAndLocation, and the
            // message quotes ExpectedName, so the element's actual name never appears in the text.
            // The false argument goes to Location unchanged.
            var preface = string.Format("Element at {0}", ele.Location(false));

            return string.Format(
                "{0} does not have expected name ({1}).",
                preface,
                ele.ExpectedName
            );
        }
    }
}
