using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where an MrtElement_Abs in a file is unreferenced, and will be ignored during processing.
    /// </summary>
    [Serializable]
    public class ElementIsNotReferencedException : MrtException_Abs
    {
        private MrtElement_Abs parentElement;

        /// <summary>
        /// Always raised as a Warning, because an unreferenced element is ignored rather than
        /// blocking processing.
        /// </summary>
        public ElementIsNotReferencedException(MrtElement_Abs parentElement, string explanation = null)
            : base(BuildMessage(parentElement, explanation), eCategory.Warning)
        {
            MrtElement = parentElement;
        }

        public ElementIsNotReferencedException(MrtElement_Abs parentElement, MrtException_Abs innerException, string explanation = null)
            : base(BuildMessage(parentElement, explanation), eCategory.Warning, innerException)
        {
            MrtElement = parentElement;
        }

        /// <summary>
        /// Override to return back to the parent MrtDocument entities with which this error is associated.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // The single associated entity is the ignored element itself.
                return new List<IMrtEntity>
                    {
                        MrtElement
                    };
            }
        }

        /// <summary>
        /// MrtElement_Abs associated with this MrtException.
        /// </summary>
        public MrtElement_Abs MrtElement
        {
            get { return parentElement; }
            protected set { parentElement = value; }
        }

        /// <summary>
        /// Builds a message based on the supplied parameters.
        /// </summary>
        /// <param name="parentElement">The unreferenced element that will be ignored.</param>
        /// <param name="explanation">Optional explanation appended to the message.</param>
        /// <returns>Message</returns>
        public static string BuildMessage(MrtElement_Abs parentElement, string explanation = null)
        {
            // A null explanation adds nothing, while any other value, even an empty string, is
            // appended after a single space.
            string additional = explanation == null ? string.Empty : string.Format(" {0}", explanation);
            string nameLoc = MrtExceptionUtils.NameAndLocation(parentElement);
            return string.Format("{0} will be ignored.{1}",
                nameLoc, additional);
        }
    }
}
