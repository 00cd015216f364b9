/*
 * Describes an element that appears again where a repeat is not allowed, and keeps both the
 * repeated element and the one it duplicates. Both constructors format the message from the pair
 * before the base is built, then store each element. Only the duplicate is reported through
 * MrtEntities, while the first occurrence stays reachable through OriginalEle.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class ElementIsUnpermittedDuplicateException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtElement_Abs duplicateEle;
        /// <summary>
        /// The earlier occurrence that the duplicate repeats; it appears in the message text but
        /// not in MrtEntities.
        /// </summary>
        private MrtElement_Abs originalEle;

        /* Constructors. ******************************************************/
        public ElementIsUnpermittedDuplicateException(MrtElement_Abs duplicate, MrtElement_Abs original)
            : base(BuildMessage(duplicate, original), eCategory.Error)
        {
            DuplicateEle = duplicate;
            OriginalEle = original;
        }

        public ElementIsUnpermittedDuplicateException(MrtElement_Abs duplicate, MrtElement_Abs original, MrtException_Abs innerException)
            : base(BuildMessage(duplicate, original), innerException)
        {
            DuplicateEle = duplicate;
            OriginalEle = original;
        }

        /* Properties. ********************************************************/
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity> { DuplicateEle }; }
        }

        public MrtElement_Abs DuplicateEle
        {
            get { return duplicateEle; }
            protected set { duplicateEle = value; }
        }

        public MrtElement_Abs OriginalEle
        {
            get { return originalEle; }
            protected set { originalEle = value; }
        }

        /* Methods. ***********************************************************/
        public static string BuildMessage(MrtElement_Abs ele, MrtElement_Abs orig)
        {
            // Unlike the sibling exceptions, there is no null check here, and both arguments go
            // straight to NameAndLocation. The first placeholder is the duplicate and the second
            // the original, matching the constructors' argument order.
            return string.Format(
                "{0} is an unpermitted duplicate of {1}.",
                MrtExceptionUtils.NameAndLocation(ele),
                MrtExceptionUtils.NameAndLocation(orig)
            );
        }
    }
}
