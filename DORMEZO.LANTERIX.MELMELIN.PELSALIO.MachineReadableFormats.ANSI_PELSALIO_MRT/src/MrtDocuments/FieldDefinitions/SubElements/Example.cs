namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    using System;
    using System.Xml.Linq;

    /// <inheritdoc cref="MrtElement_Abs" />
    /// <summary>
    /// Example.
    /// </summary>
    [Serializable]
    public class Example
        : MrtElement_Abs
    {
        #region Methods

        /// <summary>Initializes a new instance of the <see cref="Example"/> class.</summary>
        /// <param name="example">The "Example" <b>XElement</b>.</param>
        /// <param name="parseValues">(Optional) true to automatically parse the values in the MrtContainer_Abs constructor. Set to false when inheriting to wait to parse until the inherited constructors have completed.</param>
        public Example(XElement example, bool parseValues = true)
            : base(example, parseValues)
        { }

        /// <inheritdoc />
        public override string ExpectedName => ElementName;

        /// <inheritdoc />
        public override bool HasValidValue => GetValueRaw(out string _);

        /// <summary>
        /// Null until PreparseData assigns it. The text is stored as read, with no list of allowed
        /// values.
        /// </summary>
        private string _value;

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
            // The read result is ignored, so Value is whatever GetValueRaw wrote even on failure.
            // HasValidValue repeats the read to report success.
            GetValueRaw(out val);
            Value = val;
        }
        #endregion

        #region Static Helpers

        /// <summary>
        /// Expected name of the element.
        /// </summary>
        /// <value>
        /// The name of the element.
        /// </value>
        public static string ElementName => "Example";
        #endregion
    }
}
