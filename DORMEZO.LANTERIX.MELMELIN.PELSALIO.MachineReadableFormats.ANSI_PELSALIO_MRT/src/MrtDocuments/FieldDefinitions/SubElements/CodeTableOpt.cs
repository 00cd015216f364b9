namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <inheritdoc cref="MrtElement_Abs" />
    /// <summary>
    /// CodeTableOpt.
    /// </summary>
    [Serializable]
    public class CodeTableOpt
        : MrtElement_Abs
    {
        #region Methods

        /// <summary>Initializes a new instance of the <see cref="CodeTableOpt"/> class.</summary>
        /// <param name="codeTableOpt">The "CodeTableOpt" <b>XElement</b>.</param>
        /// <param name="parseValues">(Optional) true to automatically parse the values in the MrtContainer_Abs constructor. Set to false when inheriting to wait to parse until the inherited constructors have completed.</param>
        public CodeTableOpt(XElement codeTableOpt, bool parseValues = true)
            : base(codeTableOpt, parseValues)
        { }

        /// <inheritdoc />
        public override string ExpectedName => ElementName;
        /// <summary>
        /// Null until PreparseData assigns it. After that it can still hold text outside
        /// ValidValues, because PreparseData stores the raw text whether or not the check passed.
        /// </summary>
        private string _value;

        /// <inheritdoc />
        public override bool HasValidValue => GetValidValue(out string _);

        #region Valid Values

        /// <summary>
        /// "Opt"
        /// </summary>
        public const string OptValue = "Opt";

        /// <summary>
        /// "Part"
        /// </summary>
        public const string PartValue = "Part";

        /// <summary>
        /// Valid values.
        /// </summary>
        public readonly HashSet<string> ValidValues = new HashSet<string> { OptValue, PartValue };
        #endregion

        /// <summary>The value in the element</summary>
        public string Value { get => _value; protected set => _value = value; }
        #endregion

        #region Methods

        /// <summary>
        /// Performs child-object specific parsing of data members that's performed after the <see cref="MrtContainer_Abs.PreparseData"/> call and <see cref="MrtContainer_Abs.IsParsingMembers"/> has been set to <b>false</b>.
        /// </summary>
        public override void PreparseData()
        {
            string val;
            // The validity result is ignored, so an element reading "opt" or "Full" still ends up
            // in Value. Only HasValidValue reports the failure.
            GetValidValue(out val);
            Value = val;
        }

        /// <summary>
        /// Determines whether is valid and get the value.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns>
        /// <c>true</c> if it's valid, <c>false</c> otherwise.
        /// </returns>
        protected bool GetValidValue(out string val)
        {
            // Contains runs only when the raw read succeeded. The HashSet uses the default ordinal
            // comparer, so matching is exact and case-sensitive: "Opt" passes but "opt" and " Opt"
            // fail. ValidValues is a field initializer, so it is filled before the base
            // constructor body runs and this check works during construction.
            return GetValueRaw(out val) && ValidValues.Contains(val);
        }
        #endregion

        #region Static Helpers

        /// <summary>
        /// Expected name of the element.
        /// </summary>
        /// <value>
        /// The name of the element.
        /// </value>
        public static string ElementName => "CodeTableOpt";
        #endregion
    }
}
