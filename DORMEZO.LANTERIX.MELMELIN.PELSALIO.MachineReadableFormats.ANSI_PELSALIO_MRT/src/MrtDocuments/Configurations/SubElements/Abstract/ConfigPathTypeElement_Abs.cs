using System;
using System.IO;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract
{
    /// <summary>
    /// Represents a node in the ANSI/PELSALIO XML that specifies the path to configuration file somewhere on the system.
    /// </summary>
    [Serializable]
    public abstract class ConfigPathTypeElement_Abs : MrtElement_Abs
    {
        /// <summary>
        /// Gets or sets the <see cref="Att_Absolute"/> property's backing field.
        /// </summary>
        private AttributePathAbsolute_Abs att_Absolute;

        /// <summary>
        /// Gets or sets the <see cref="Value"/> property's backing field.
        /// </summary>
        private string value;

        #region Constructors

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        /// <param name="xElement"> The <see cref="XElement"/> that this object will be wrapping. </param>
        protected ConfigPathTypeElement_Abs
        (
            XElement xElement,
            Boolean parseValues         = true,
            Boolean parsesAttributes    = true
        )
            : base(xElement, parseValues, false, parsesAttributes, false)
        {
            
        }
        #endregion

        /// <see cref="MrtElement_Abs.HasValidValue"/>
        public override bool HasValidValue
        {
            get
            {
                string val;

                // Recomputed from the raw XML on every read, so it reflects the backing element
                // even if Value was cached earlier or never parsed.
                return GetValidValue(out val);
            }
        }

        /// <summary>
        /// True/false value for whether or not the path is absolute
        /// </summary>
        public AttributePathAbsolute_Abs Att_Absolute
        {
            get => att_Absolute;
            protected set => att_Absolute = value;
        }
        
        /// <summary>
        /// The value of the element
        /// </summary>
        public string Value
        {
            get => value;
            protected set => this.value = value;
        }

        #region Methods

        public override void PreparseData()
        {
            // Value takes the text from the raw read even when the path check rejects it, so a
            // non-null Value does not by itself mean a usable path; test HasValidValue.
            GetValidValue(out string val);
            Value = val;
        }

        protected virtual bool GetValidValue(out string val)
        {
            // A missing or empty value fails here, and the short-circuit keeps IndexOfAny from
            // ever running on null.
            if (!(GetValueRaw(out val, false) && !string.IsNullOrEmpty(val)))
                return false;

            // Only characters are checked, with no file-system access, existence or absolute-path
            // test. For example "C:\cfg|a.xml" fails on the pipe character.
            return !(val.IndexOfAny(Path.GetInvalidPathChars()) >= 0);
        }

        /// <see cref="MrtElement_Abs.SetConditionallyMandatoryAttributeNames"/> 
        protected override void SetConditionallyMandatoryAttributeNames()
        {
            base.SetConditionallyMandatoryAttributeNames();
        }

        /// <see cref="MrtElement_Abs.SetMandatoryAttributeNames"/> 
        protected override void SetMandatoryAttributeNames()
        {
            base.SetMandatoryAttributeNames();
        }
        #endregion
    }
}
