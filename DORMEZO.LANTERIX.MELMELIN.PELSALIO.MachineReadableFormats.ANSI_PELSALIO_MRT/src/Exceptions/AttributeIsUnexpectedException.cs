/*
 * Signals that an XML element carried an attribute it was not expected to have. Each constructor
 * builds the message through the static BuildMessage before the base constructor runs, then keeps
 * the parent element. MrtEntities hands that element back as the single entity tied to the error,
 * while the attribute itself is described only in the message text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class AttributeIsUnexpectedException : MrtException_Abs
    {

        /// <summary>
        /// Only the parent element is stored on the exception; the XAttribute survives solely as
        /// text inside the message.
        /// </summary>
        public AttributeIsUnexpectedException(MrtElement_Abs parentElement, XAttribute childXAttribute) :
            base(AttributeIsUnexpectedException.BuildMessage(parentElement, childXAttribute), eCategory.Error)
        {
            this.MrtElement = parentElement;
        }

        public AttributeIsUnexpectedException(MrtElement_Abs parentElement, XAttribute childXAttribute, MrtException_Abs innerException) :
            base(AttributeIsUnexpectedException.BuildMessage(parentElement, childXAttribute), innerException)
        {
            this.MrtElement = parentElement;
        }

        /// <summary>
        /// A fresh one-element list is built on every read, so a caller that changes the list
        /// leaves the exception untouched.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity>() { this.MrtElement }; }
        }

        private MrtElement_Abs mrtElement;
        public MrtElement_Abs MrtElement
        {
            get { return this.mrtElement; }
            protected set { this.mrtElement = value; }
        }

        public static string BuildMessage(MrtElement_Abs parentElement, XAttribute unexpectedAtt)
        {
            // Both parts come from the shared NameAndLocation helper, giving a message shaped like
            // 'Unexpected attribute error: <parent> has unexpected <attribute>'.
            string strParentInfo = MrtExceptionUtils.NameAndLocation(parentElement);
            string strUnexpectedInfo = MrtExceptionUtils.NameAndLocation(unexpectedAtt);
            return string.Format("Unexpected attribute error: {0} has unexpected {1}", strParentInfo, strUnexpectedInfo);
        }
    }
}
