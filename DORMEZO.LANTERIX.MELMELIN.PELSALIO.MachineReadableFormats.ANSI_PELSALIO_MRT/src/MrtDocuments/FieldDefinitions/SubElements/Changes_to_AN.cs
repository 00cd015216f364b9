namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

    using System;
    using System.Xml.Linq;

    /// <inheritdoc cref="MrtElement_Abs" />
    /// <summary>
    /// Changes_to_AN.
    /// </summary>
    [Serializable]
    public class Changes_to_AN
        : MrtElement_Abs
    {
        #region Methods

        /// <summary>Initializes a new instance of the <see cref="Changes_to_AN"/> class.</summary>
        /// <param name="changesToAn">The "Changes_to_AN" <b>XElement</b>.</param>
        /// <param name="parseValues">(Optional) true to automatically parse the values in the MrtContainer_Abs constructor. Set to false when inheriting to wait to parse until the inherited constructors have completed.</param>
        public Changes_to_AN(XElement changesToAn, bool parseValues = true)
            : base(changesToAn, parseValues)
        { }
        #endregion

        #region Properties

        /// <inheritdoc />
        public override string ExpectedName => ElementName;

        /// <inheritdoc />
        public override bool HasValidValue => GetValueRaw(out string _);

        /// <summary>
        /// Holds the text read by PreparseData and stays null until PreparseData assigns it.
        /// Nothing here checks it against a list of allowed values.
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
            // The bool result is dropped on purpose. Value takes whatever text GetValueRaw wrote,
            // and callers use HasValidValue to learn whether the read succeeded. Because
            // HasValidValue reads the element again, it reflects the element rather than this
            // stored copy.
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
        public static string ElementName => "Changes_to_AN";
        #endregion
    }
}
