using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors.SubElements.Attributes
{
    /// <summary>
    /// This the schema name attribute of a KnownErrors table.
    /// </summary>
    [System.Serializable()]
    public class AttributeSchemaName : MrtAttribute_Abs
    {
        public AttributeSchemaName(XAttribute xAtt, bool parseValue = true, bool logExceptions = false)
            : base(xAtt, parseValue, logExceptions)
        {

        }

        /// <summary>
        /// Returns the static name so the expected and standard names cannot drift apart.
        /// </summary>
        public override string ExpectedName
        {
            get { return AttributeName; }
        }

        /// <summary>
        /// Gets the schema name.
        /// </summary>
        public string Value
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has valid value.
        /// </summary>
        protected override bool HasValidValue
        {
            get
            {
                string value;
                // Only the success flag matters here; the parsed value is thrown away.
                return GetValueRaw(out value, false);
            }
        }

        public override void PreparseData()
        {
            string value;
            // Value is set from the out parameter even when GetValueRaw reports failure.
            GetValueRaw(out value, false);
            Value = value;
        }

        /// <summary>
        /// Gets the name of the attribute per the standard.
        /// </summary>
        /// <value>
        /// The name of the attribute.
        /// </value>
        public static string AttributeName
        {
            // This must match the XML attribute name exactly.
            get { return "schemaName"; }
        }
    }
}
