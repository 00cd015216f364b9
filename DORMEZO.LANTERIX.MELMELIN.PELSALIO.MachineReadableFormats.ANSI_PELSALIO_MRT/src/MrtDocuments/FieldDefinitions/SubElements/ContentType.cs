namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <inheritdoc cref="MrtElement_Abs" />
    /// <summary>
    /// ContentType.
    /// </summary>
    [Serializable]
    public class ContentType
        : MrtElement_Abs
    {
        #region Nested type: eContentTypeType

        /// <summary>
        /// The type of the value.
        /// </summary>
        public enum eContentTypeType
        {
            /// <summary>
            /// Invalid comes first, so it is 0 and is the default. A new instance reports Invalid
            /// until PreparseData assigns ValueType, and casting 0 gives Invalid.
            /// </summary>
            Invalid, Set, Data
        }
        #endregion

        #region Methods

        /// <summary>Initializes a new instance of the <see cref="ContentType"/> class.</summary>
        /// <param name="contentType">The "ContentType" <b>XElement</b>.</param>
        /// <param name="parseValues">(Optional) true to automatically parse the values in the MrtContainer_Abs constructor. Set to false when inheriting to wait to parse until the inherited constructors have completed.</param>
        public ContentType(XElement contentType, bool parseValues = true)
            : base(contentType, parseValues)
        { }

        /// <inheritdoc />
        public override string ExpectedName => ElementName;

        /// <inheritdoc />
        public override bool HasValidValue => GetValidValue(out string _);

        /// <summary>
        /// Null until PreparseData assigns it. It can hold text outside ValidValues, while
        /// ValueType is Invalid for such text.
        /// </summary>
        private string _value;

        /// <summary>The value in the element</summary>
        public string Value { get => _value; protected set => _value = value; }

        /// <summary>
        /// Default is Invalid until PreparseData calls Type().
        /// </summary>
        private eContentTypeType _valueType;

        /// <summary>The eContentTypeType of <see cref="Value"/></summary>
        public eContentTypeType ValueType { get => _valueType; protected set => _valueType = value; }
        #region Valid Values

        /// <summary>
        /// The "Data" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data = "Data";

        /// <summary>
        /// The "Data_1T-NX" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_1T_NX = "Data_1T-NX";

        /// <summary>
        /// The "Data_1X-NT" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_1X_NT = "Data_1X-NT";

        /// <summary>
        /// The "Data_NT-1X" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_NT_1X = "Data_NT-1X";

        /// <summary>
        /// The "Data_NX-1T" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_NX_1T = "Data_NX-1T";

        /// <summary>
        /// The "Data_T" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_T = "Data_T";

        /// <summary>
        /// The "Data_X" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Data_X = "Data_X";

        /// <summary>
        /// The "Set" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Set = "Set";

        /// <summary>
        /// The "Set_T" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Set_T = "Set_T";

        /// <summary>
        /// The "Set_X" content-type specifier in PELSALIO MRT format specifications.
        /// </summary>
        public const string Set_X = "Set_X";

        /// <summary>
        /// Valid values.
        /// </summary>
        public readonly HashSet<string> ValidValues = new HashSet<string> { Set, Data, Data_1T_NX, Data_NX_1T, Data_1X_NT, Data_NT_1X, Data_T, Data_X, Set_T, Set_X };
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Performs child-object specific parsing of data members that's performed after the <see cref="MrtContainer_Abs.PreparseData"/> call and <see cref="MrtContainer_Abs.IsParsingMembers"/> has been set to <b>false</b>.
        /// </summary>
        public override void PreparseData()
        {
            string val;
            // The result is ignored, so Value may hold rejected text. ValueType below reports
            // Invalid in that case, which lets callers detect it.
            GetValidValue(out val);
            Value = val;
            // Type() reads the element again through GetValidValue instead of using Value.
            // ValueType therefore depends on the element, not on this stored copy, and the order
            // of these two assignments does not matter.
            ValueType = Type();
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
            // Exact ordinal match against all ten specifiers. For example "Data_1T-NX" passes, but
            // "Data_1T_NX" with an underscore fails. ValidValues is filled by a field initializer
            // before the base constructor runs.
            return GetValueRaw(out val) && ValidValues.Contains(val);
        }

        /// <summary>
        /// Gets the <see cref="eContentTypeType"/>.
        /// </summary>
        /// <returns></returns>
        protected eContentTypeType Type()
        {
            string s;
            // The two lists below together cover every member of ValidValues: three Set forms and
            // seven Data forms. The last else is a fallback that returns Invalid. A new specifier
            // added to ValidValues but to neither list would pass HasValidValue yet map to Invalid
            // here.
            if (!GetValidValue(out s))
                return eContentTypeType.Invalid;
            else if (s == Set || s == Set_T || s == Set_X)
                return eContentTypeType.Set;
            else if (s == Data || s == Data_1T_NX || s == Data_NX_1T || s == Data_1X_NT || s == Data_NT_1X || s == Data_T || s == Data_X)
                return eContentTypeType.Data;
            else
                    return eContentTypeType.Invalid;
        }
        #endregion

        #region Static Helpers

        /// <summary>
        /// Expected name of the element.
        /// </summary>
        /// <value>
        /// The name of the element.
        /// </value>
        public static string ElementName => "ContentType";
        #endregion
    }
}
