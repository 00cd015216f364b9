namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <inheritdoc cref="MrtElement_Abs" />
    /// <summary>
    /// CondCode.
    /// </summary>
    [Serializable]
    public class CondCode
        : MrtElement_Abs
    {
        #region Methods

        /// <summary>Initializes a new instance of the <see cref="CondCode"/> class.</summary>
        /// <param name="condCode">The "CondCode" xml element.</param>
        /// <param name="parseValues">(Optional) true to automatically parse the values in the MrtContainer_Abs constructor. Set to false when inheriting to wait to parse until the inherited constructors have completed.</param>
        public CondCode(XElement condCode, bool parseValues = true)
            : base(condCode, parseValues)
        { }

        /// <inheritdoc />
        public override string ExpectedName => ElementName;

        /// <inheritdoc />
        public override bool HasValidValue => GetValidValue(out string _);

        /// <summary>
        /// Null until PreparseData assigns it. It may hold text that is not one of the six codes,
        /// since the check result is not kept here.
        /// </summary>
        private string _value;

        /// <summary>The value in the element</summary>
        public string Value { get => _value; protected set => _value = value; }
        #region Valid Values

        /// <summary>
        /// "D"
        /// </summary>
        public const string DependentValue = "D";

        /// <summary>
        /// "D^"
        /// </summary>
        public const string DependentWithinValue = "D^";

        /// <summary>
        /// "M"
        /// </summary>
        public const string MandatoryValue = "M";

        /// <summary>
        /// "M^"
        /// </summary>
        public const string MandatoryWithinValue = "M^";

        /// <summary>
        /// "O"
        /// </summary>
        public const string OptionalValue = "O";

        /// <summary>
        /// "O^"
        /// </summary>
        public const string OptionalWithinValue = "O^";

        /// <summary>
        /// Valid values.
        /// </summary>
        public readonly HashSet<string> ValidValues = new HashSet<string> { MandatoryValue, MandatoryWithinValue, OptionalValue, OptionalWithinValue, DependentValue, DependentWithinValue };
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Performs child-object specific parsing of data members that's performed after the <see cref="MrtContainer_Abs.PreparseData"/> call and <see cref="MrtContainer_Abs.IsParsingMembers"/> has been set to <b>false</b>.
        /// </summary>
        public override void PreparseData()
        {
            string val;
            // Ignoring the result means Value keeps any text GetValueRaw produced, valid or not.
            // Code that needs a known condition code must test HasValidValue or compare Value
            // against the constants itself.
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
            // Matching is exact and ordinal, so "M" and "M^" are separate entries and each must be
            // listed. A trailing space or lower-case letter fails. ValidValues is filled by a
            // field initializer before the base constructor runs, so this works during
            // construction.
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
        public static string ElementName => "CondCode";
        #endregion
    }
}
