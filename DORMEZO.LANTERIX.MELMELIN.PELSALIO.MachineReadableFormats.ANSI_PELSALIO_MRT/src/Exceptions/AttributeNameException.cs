/*
 * Builds the error raised when an attribute's name differs from the name it is expected to have,
 * and keeps that attribute so MrtEntities can report it. The message comes from the static
 * BuildMessage, which runs before the base constructor, so it has to cope with a null attribute.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    using Abstract;
    using Interfaces;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class AttributeNameException : MrtException_Abs
    {
        #region Constructors

        public AttributeNameException(MrtAttribute_Abs mrtAttribute)
            : base(BuildMessage(mrtAttribute), eCategory.Error)
        {
            this.MrtAttribute = mrtAttribute;
        }

        public AttributeNameException(MrtAttribute_Abs mrtAttribute, MrtException_Abs innerException)
            : base(BuildMessage(mrtAttribute), innerException)
        {
            this.MrtAttribute = mrtAttribute;
        }
        #endregion Constructors

        #region Overrides

        /// <summary>
        /// A new one-item list is built on every read, so changes a caller makes to it never reach
        /// MrtAttribute.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                return new List<IMrtEntity>()
                {
                    MrtAttribute,
                };
            }
        }

        #endregion Overrides

        #region Properties

        public MrtAttribute_Abs MrtAttribute { get; protected set; }
        #endregion Properties

        #region Methods

        /// <summary>
        /// A null attribute gives a fixed text; otherwise the result reads "Attribute at
        /// &lt;location&gt; does not have expected name (&lt;ExpectedName&gt;)."
        /// </summary>
        public static string BuildMessage(MrtAttribute_Abs att)
        {
            if (att == null)
            {
                return "Attribute is null";
            }
            else
            {

                string attString = string.Format("Attribute at {0}", att.Location(false));

                return string.Format("{0} does not have expected name ({1}).", attString, att.ExpectedName);
            }
        }
        #endregion Methods
    }
}
