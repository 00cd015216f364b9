using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.MappingAttributes
{
    /// <summary>
    /// Represents an attribute referencing a URL.
    /// </summary>
    [Serializable]
    public class AttributeMappingUrl : MrtAttribute_Abs
    {
        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        private string value;

        #region Constructors

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        /// <param name="xAtt"> The <see cref="MrtAttribute_Abs.BackingXAttribute"/> backing this instance. </param>
        /// <param name="parseValue"> <see cref="MrtAttribute_Abs.PerformsPreparseOperations"/> </param>
        /// <param name="logExceptions"> <see cref="MrtObject_Abs.LogsExceptions"/> </param>
        public AttributeMappingUrl
        (
            XAttribute xAtt,
            Boolean parseValue    = true,
            Boolean logExceptions = false
        )
            : base(xAtt, parseValue, logExceptions)
        {
        }
        #endregion

        /// <see cref="MrtAttribute_Abs.ExpectedName" />
        public override string ExpectedName
        {
            get
            {
                // Delegates to the static name so the per-instance and static lookups cannot drift
                // apart.
                return AttributeName;
            }
        }

        /// <summary>
        /// The URL being referenced in the containing mapping element.
        /// </summary>
        public string Value
        {
            get => value;
            protected set => this.value = value;
        }

        /// <see cref="MrtElement_Abs.HasValidValue"/>
        protected override bool HasValidValue
        {
            get
            {
                string val;

                // Valid means only that the raw read succeeded; the URL is not parsed or checked
                // for being well-formed.
                return GetValueRaw(out val, false);
            }
        }

        #region Methods

        public override void PreparseData()
        {
            // The read's success flag is dropped and Value takes whatever the read produced, so
            // check HasValidValue before relying on it.
            GetValueRaw(out string val, false);
            Value = val;
        }
        #endregion

        /// <summary> 
        /// Specifies the name of this attribute. 
        /// <para/> 
        /// This could have also be specified in <see cref="MrtAttribute_Abs.ExpectedName" /> as the value is the same for all instances of this attribute. 
        /// </summary> 
        public static string AttributeName
        { 
            get 
            { 
                // XML names are case-sensitive, so an attribute spelled "URL" would not match this
                // name.
                return "url"; 
            } 
        } 
    }
}
