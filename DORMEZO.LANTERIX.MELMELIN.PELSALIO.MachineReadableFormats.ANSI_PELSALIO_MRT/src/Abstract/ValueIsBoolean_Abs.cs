/*
 * Base for MRT elements whose text must be one of the strings in XDoc_Util.BooleanValues;
 * HasValidValue rechecks this on every read, while PreparseData copies the raw text into Value.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    [Serializable]
    public abstract class ValueIsBoolean_Abs : MrtElement_Abs
    {
        private string _value;

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="ele"><inheritdoc/></param>
        /// <param name="parseValues"><inheritdoc/></param>
        protected ValueIsBoolean_Abs(XElement ele, bool parseValues = true) : base(ele, parseValues, false, false, false)
        { }

        /// <inheritdoc/>
        public override bool HasValidValue     { get { return GetValidValue(out _); } }
        public          string Value           { get => _value; protected set => _value = value; }

        #region Methods

        /// <inheritdoc/>
        public override void PreparseData()
        {
            // The result is ignored, so Value receives the raw text even when it is not a listed
            // boolean string.
            _ = GetValidValue(out string value);
            Value = value;
        }

        protected bool GetValidValue(out string val)
        {
            // The list check runs only when the raw read succeeds.
            return GetValueRaw(out val, false) && XDoc_Util.BooleanValues.Contains(val);
        }

        #endregion Methods
    }
}
