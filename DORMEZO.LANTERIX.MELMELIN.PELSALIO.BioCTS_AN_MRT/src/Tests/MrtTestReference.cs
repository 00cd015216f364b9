#region Using Directives

using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests
{
    /// <summary>
    /// A single reference attached to a test result. It is either an explanatory statement or a
    /// pointer to a requirement document and element, with an optional line number.
    /// </summary>
    public class MrtTestReference
    {
        #region Constants

        /// <summary>
        /// This sentinel marks an unknown line. ToString omits the line number when it is set.
        /// </summary>
        protected const int InvalidLineNum = -1;

        #endregion

        #region Public Fields

        /// <summary>
        /// Gets or sets the path to the requirement document (e.g. this could be the path to the ANSI 
        /// INCITS standard or an Amendment, or the path to the Profile, etc...).
        /// </summary>
        public string DocumentPath;
        /// <summary>
        /// Gets or sets the MRT element path (if any) to the MRT element used to generate the test. Not all tests are created based on a 
        /// profile or standards value (e.g. The type of error returned is only valid against the conformance testing software, etc...), so this value is optional.
        /// </summary>
        public string MrtElementPath;
        /// <summary>
        /// Gets or sets the reference statement. Either the <see cref="DocumentPath"/> and/or the <see cref="MrtElementPath"/>, or this property is required.
        /// </summary>
        /// <value>The reference statement.</value>
        public string ReferenceStatement;
        /// <summary>
        /// Gets or sets the line number, if any, associated with the requirement. 
        /// By default, this is set to <see cref="InvalidLineNum"/>.
        /// </summary>
        public int LineNumber = InvalidLineNum;

        #endregion

        #region Protected Fields

        /// <summary>
        /// This is an instance field, so derived classes can change the statement per instance. It
        /// is read by the null-element, parameterless and prepend constructors.
        /// </summary>
        protected string DefaultReferenceStatement = "This is a static requirement for all versions of the base standard.";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MrtTestReference"/> class.
        /// </summary>
        /// <param name="docPath">The path to the requirement document (e.g. this could be the path to the ANSI INCITS standard or an Amendment, or the path to the Profile, etc...).</param>
        /// <param name="elementPath">The MRT element path to the MRT element used to generate the test (if any). Not all tests are created based on a profile or standards value 
        /// (e.g. The type of error returned is only valid against the conformance testing software, etc...), so this value is optional.</param>
        public MrtTestReference(string docPath, string elementPath)
        {
            DocumentPath = docPath;
            MrtElementPath = elementPath;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MrtTestReference"/> class.
        /// <para>If the provided <paramref name="ele" /> is null, the
        /// <see cref="ReferenceStatement" /> property is set to <see cref="DefaultReferenceStatement" />.</para>
        /// <para>Otherwise, the <see cref="DocumentPath" />, <see cref="MrtElementPath"/>, and <see cref="LineNumber"/>
        /// are set accordingly.</para>
        /// </summary>
        /// <param name="ele">The <see cref="MrtElement_Abs" /> instance to set references to (e.g. the reference is specified by the the MRT element used to generate the test).
        /// Not all tests are created based on a profile or standards value (e.g. The type of error returned is only valid against the conformance testing software, etc...), so this value is optional.</param>
        public MrtTestReference(MrtElement_Abs ele)
        {
            if (null == ele)
            {
                // With no element there are no paths, so ToString falls back to printing this
                // statement as an explanation.
                ReferenceStatement = DefaultReferenceStatement;
                return;
            }

            // The document path is taken from the element's latest update file, so the reference
            // points at the newest revision that defines the element.
            DocumentPath = ele.UpdateInfo.GetLatestFilePath();
            // LineNumberOf writes into the field through its out argument even when it fails, so
            // the sentinel is restored afterwards.
            if (!ele.XmlElement.LineNumberOf(out LineNumber))
            {
                LineNumber = InvalidLineNum;
            }
            MrtElementPath = ele.XmlElement.GetAbsoluteXPath();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MrtTestReference" /> class.
        /// No paths are specified, and the <see cref="ReferenceStatement" />
        /// property is set to <see cref="DefaultReferenceStatement" />.
        /// </summary>
        public MrtTestReference()
        {
            ReferenceStatement = DefaultReferenceStatement;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MrtTestReference" /> class.
        /// </summary>
        /// <param name="referenceStatement">The reference statement.</param>
        /// <param name="prependToDefault">If set to <c>true</c>, the <paramref name="referenceStatement"/> is prepended to the <see cref="DefaultReferenceStatement"/> with a space
        /// separating the two.</param>
        public MrtTestReference(string referenceStatement, bool prependToDefault = false)
        {
            // Despite the parameter description, the default statement is appended in parentheses,
            // giving a result such as "X (This is a static requirement...)".
            ReferenceStatement = prependToDefault ? string.Format("{0} ({1})", referenceStatement, DefaultReferenceStatement) : referenceStatement;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Any path takes precedence, and the ReferenceStatement is then not printed at all. A
            // reference with neither a path nor a statement yields an empty string.
            return IsReferencePathUndefined()
                ? string.IsNullOrEmpty(ReferenceStatement) ? string.Empty : string.Format("[Explanation: {0}]", ReferenceStatement)
                : string.Format("[Document Path: {0}]{1}{2}",
                    string.IsNullOrEmpty(DocumentPath) ? "Unspecified document path" : DocumentPath,
                    string.IsNullOrEmpty(MrtElementPath) ? string.Empty : string.Format("-[Element Path: {0}]", MrtElementPath),
                    LineNumber.Equals(InvalidLineNum) ? string.Empty : string.Format(" at Line Number {0}", LineNumber));
        }
        /// <summary>
        /// Determines whether the <see cref="DocumentPath" /> and <see cref="MrtElementPath" />
        /// properties are both undefined (e.g. <see langword="null" />  or <see cref="string.Empty" />).
        /// </summary>
        /// <returns><c>true</c> if both properties are undefined (e.g. <see langword="null" />  or <see cref="string.Empty" />),
        /// <c>false</c> if either is defined (e.g. not <see langword="null" />  and not <see cref="string.Empty" />, or <see langword="default(char)" />, or whitespace).</returns>
        public bool IsReferencePathUndefined()
        {
            // A whitespace-only path counts as defined here, because only null and empty are
            // tested.
            return string.IsNullOrEmpty(DocumentPath) && string.IsNullOrEmpty(MrtElementPath);
        }
        #endregion
    }
}
