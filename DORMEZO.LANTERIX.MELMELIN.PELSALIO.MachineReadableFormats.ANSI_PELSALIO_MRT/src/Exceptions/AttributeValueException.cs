/*
 * Builds and carries the error raised when an attribute's value is missing or invalid. Each
 * constructor computes the message with the static BuildMessage before the base exception is
 * created, then stores the attribute. MrtEntities returns the attribute as a one-item list, so
 * callers can find the entity at fault. The second constructor chains an inner MRT exception
 * instead of passing a category.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class AttributeValueException : MrtException_Abs
    {
        /* Fields. ************************************************************/
        private MrtAttribute_Abs attribute;

        /* Constructors. ******************************************************/
        public AttributeValueException(MrtAttribute_Abs att)
            : base(BuildMessage(att), eCategory.Error)
        {
            Attribute = att;
        }

        public AttributeValueException(MrtAttribute_Abs att, MrtException_Abs innerException)
            : base(BuildMessage(att), innerException)
        {
            Attribute = att;
        }

        /* Properties. ********************************************************/
        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity> { Attribute }; }
        }

        public MrtAttribute_Abs Attribute
        {
            get { return attribute; }
            protected set { attribute = value; }
        }

        /* Methods. ***********************************************************/
        public static string BuildMessage(MrtAttribute_Abs att)
        {
            // A null attribute still yields a message, and the constructors then store null, so
            // MrtEntities returns a list holding one null entry.
            if (att == null)
                return "Attribute is null";

            var raw = att.GetValueRaw(true);
            // An empty raw value counts as absent: raw "" gives "... does not have a value." with
            // no parenthesis, while raw "7x" gives "... has an invalid value (7x)."
            var isNull = string.IsNullOrEmpty(raw);

            return string.Format(
                "{0} {1}{2}",
                MrtExceptionUtils.NameAndLocation(att),
                isNull ? "does not have a value." : "has an invalid value",
                isNull ? string.Empty : string.Format(" ({0}).", raw)
            );
        }
    }
}
