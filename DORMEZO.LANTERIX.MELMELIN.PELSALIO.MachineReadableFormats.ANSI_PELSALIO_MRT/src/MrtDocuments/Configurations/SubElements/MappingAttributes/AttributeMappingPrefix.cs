using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.MappingAttributes
{
    /// <summary>
    /// Represents an attriute containing the prefix for a Namespace mapping used in a Configuration document.
    /// </summary>
    [Serializable]
    public class AttributeMappingPrefix : MrtAttribute_Abs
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
        public AttributeMappingPrefix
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
        /// The prefix used to represent the mapping in child nodes.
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

                // Valid means only that the raw read succeeded; the prefix text is not checked
                // against XML naming rules or for duplicates among mappings.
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
                // XML names are case-sensitive, so an attribute spelled "Prefix" would not match
                // this name.
                return "prefix"; 
            } 
        } 
    }
}
