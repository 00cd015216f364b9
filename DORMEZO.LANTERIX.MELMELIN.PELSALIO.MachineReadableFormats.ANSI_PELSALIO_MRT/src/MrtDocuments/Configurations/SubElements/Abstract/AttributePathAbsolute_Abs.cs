/*
 * Reads an XML attribute named "absolute" as a boolean flag. It counts as valid only when its raw
 * text is one of the accepted boolean spellings. PreparseData keeps both the raw text and whether
 * that text is one of the true spellings. Subclasses can change what counts as valid by overriding
 * IsBoolean.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract
{
    using System;
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

    #region Using Directives

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    #endregion

    [Serializable]
    public abstract class AttributePathAbsolute_Abs : MrtAttribute_Abs
    {
        private string value;
        private bool booleanValue;

        protected AttributePathAbsolute_Abs(XAttribute xAtt, bool parseValue = true, bool logExceptions = false) :
            base(xAtt, parseValue, logExceptions) { }

        public override string ExpectedName {
            get { return AttributeName; }
        }

        public string Value { get => value; protected set => this.value = value; }

        public bool ValueBoolean { get => booleanValue; protected set => booleanValue = value; }

        protected override bool HasValidValue 
        {
            get
            {
                string value;
                // Because of the short-circuit, IsBoolean is only checked when the raw value could
                // be read.
                return GetValueRaw(out value) &&
                     IsBoolean(value);
            }
        }

        public override void PreparseData()
        {
            string value;
            // PreparseData does not check validity first, so it stores whatever text GetValueRaw
            // returns.
            GetValueRaw(out value);
            this.Value = value;
            // Any text outside the true set gives false, including a recognized false spelling and
            // unrecognized text.
            this.ValueBoolean = XDoc_Util.BooleanValuesTrue.Contains(Value);
        }

        protected virtual Boolean IsBoolean(string value) {
            return XDoc_Util.BooleanValues.Contains(value);
        }

        public static String AttributeName
        {
            get { return "absolute"; }
        }
    }
}
