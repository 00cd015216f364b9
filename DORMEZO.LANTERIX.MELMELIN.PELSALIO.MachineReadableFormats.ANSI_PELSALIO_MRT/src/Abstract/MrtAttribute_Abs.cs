using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;
using System.IO;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    [Serializable]
    public abstract class MrtAttribute_Abs : IMrtEntity
    {
        //-------------------------------------------------------------------------------------
        // Public Properties
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// A subclass that overrides this property should return a string containing
        /// the expected value of the attribute's local name.
        /// </summary>
        public abstract string ExpectedName { get; }
        /// <summary>
        /// List of exceptions encountered while processing value of this attribute.
        /// </summary>
        public List<MrtException_Abs> ExceptionList { get; protected set; }
        /// <summary>
        /// Returns true if the XML attribute's local name matches ExpectedName.
        /// </summary>
        public bool HasValidName { get { return XmlAttribute != null && XmlAttribute.Name.LocalName == ExpectedName; } }
        /// <summary>
        /// If true, catch exceptions related to naming or parsing attribute values
        /// and record them in the ExceptionList.  If false, any
        /// exception encountered during parsing is thrown.
        /// </summary>
        public bool LogExceptions { get; protected set; }
        /// <summary>
        /// Low-level XML attribute that contains the 
        /// MRT data to be parsed by this class.
        /// </summary>
        public XAttribute XmlAttribute { get; protected set; }

        //-------------------------------------------------------------------------------------
        // Protected Properties
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// A subclass that overrides this property should return a boolean
        /// indicating whether the attribute's value is valid per the requirements
        /// specified in the Type-2 spec.  Subclasses that override must not throw
        /// an exception.  This exception check is performed in this abstract parent class.
        /// </summary>
        protected virtual bool HasValidValue { get { return true; } }

        //-------------------------------------------------------------------------------------
        // Protected Constructors
        //-------------------------------------------------------------------------------------
        protected MrtAttribute_Abs(XAttribute xAtt,
            bool parseValue = true,
            bool logExceptions = false)
        {
            // The list is created before validation so that LogOrThrowException can append to it
            // when LogExceptions is true.
            ExceptionList = new List<MrtException_Abs>();
            // LogExceptions must be set before ValidateName runs; otherwise a bad name would
            // always throw during construction.
            LogExceptions = logExceptions;
            XmlAttribute = xAtt;
            // Name is checked even when parseValue is false. A null xAtt fails HasValidName and is
            // logged or thrown here rather than causing a null dereference.
            ValidateName();
            if (parseValue)
            {
                // Value validity is only checked when parsing is requested. A failed check that is
                // logged still lets Preparse run on the invalid value.
                ValidateValue();
                // Runs after ValidateValue so that subclasses parse only after the value has been
                // checked, or after its failure has been logged.
                Preparse();
            }
        }

        /// <summary>
        /// Parameterless constructor required for serialization.
        /// </summary>
        protected MrtAttribute_Abs()
        { }

        //-------------------------------------------------------------------------------------
        // Public Methods
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Should be overridden if the attribute can be parsed into C# objects while
        /// preserving the original string value of the attribute.  Called from the
        /// constructor when parseValue is true.
        /// </summary>
        public virtual void PreparseData() { }
        /// <summary>
        /// Returns a string of the file name from which the attribute that is
        /// an XObject (i.e. an XElement or XAttribute) was constructed.
        /// </summary>
        /// <param name="fileNameOnly">If true, only the file name is returned.</param>
        /// <returns>String containing the path of XDocument to which the XObject instance belongs.</returns>
        public string DocumentSource(bool fileNameOnly = false) 
        {
            // An attribute not attached to an XDocument has no base URI, so the result is empty
            // rather than an exception. A null XmlAttribute still throws here.
            if (XmlAttribute.Document == null) { return string.Empty; }
            // Uri.LocalPath turns a file URI into a local path. If the document was loaded without
            // its base URI saved, BaseUri is empty and the Uri constructor throws.
            string path = (new Uri(XmlAttribute.Document.BaseUri)).LocalPath;
            if (fileNameOnly) { path = Path.GetFileName(path); }
            return path;
        }
        /// <summary>
        /// Returns the local name of this attribute.
        /// </summary>
        /// <param name="name">Out-argument that name will be saved to if true is returned, or empty string if false is returned.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool GetLocalName(out string name)
        {
            name = string.Empty;
            // With no attribute the method fails but still leaves name as an empty string, never
            // null.
            if (XmlAttribute == null) { return false; }
            name = XmlAttribute.Name.LocalName;
            return true;
        }
        /// <summary>
        /// Returns the trimmed value of the attribute as a string.
        /// </summary>
        /// <param name="rawVal">Out-arugment; string that value will be saved to if successful, or empty string if false is returned.</param>
        /// <param name="allowEmpty">Whether or not zero-length string values are allowed.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool GetValueRaw(out string rawVal, bool allowEmpty = false) 
        {
            rawVal = string.Empty;
            if (XmlAttribute == null) { return false; }
            // The value is trimmed, so a value of only spaces counts as empty and fails unless
            // allowEmpty is true.
            rawVal = (XmlAttribute.Value).Trim();
            // The out value is set even when false is returned for an empty value, so callers must
            // check the return value.
            return allowEmpty || rawVal.Length != 0;
        }
        /// <summary>
        /// Returns a nullable string containing the attribute value.
        /// </summary>
        /// <param name="allowEmpty">Whether or not zero-length string values are allowed.</param>
        /// <returns>A nullable string containing the attribute's value.</returns>
        public string GetValueRaw(bool allowEmpty = false)
        {
            string val;
            // Null means either no attribute or an empty value that was not allowed; the two cases
            // are not told apart.
            return GetValueRaw(out val, allowEmpty) ? val : null;
        }
        /// <summary>
        /// Useful function that fetches the line number of the attribute's representation in
        /// the source XML document from which it came.
        /// </summary>
        /// <param name="lineNum">Out-argument of the line number in the XML file that corresponds to the attribute.</param>
        /// <returns>Returns false if attribute is a default value provided during schema validation, or if the line number info was not preserved.</returns>
        public bool LineNumberOfAttribute(out int lineNum)
        {
            // Throws if XmlAttribute is null, unlike GetLocalName and GetValueRaw.
            return XmlAttribute.LineNumberOf(out lineNum);
        }
        /// <summary>
        /// Determines if the MRT attribute has a valid name value using the
        /// HasValidName property.
        /// </summary>
        public void ValidateName()
        {
            if (!HasValidName)
                LogOrThrowException(new AttributeNameException(this));
        }
        //-------------------------------------------------------------------------------------
        // Protected Methods
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Adds the exception to ExceptionList if LogExceptions is true, otherwise it throws the exception.
        /// </summary>
        /// <param name="e">An MrtException_Abs instance to be handled.</param>
        protected void LogOrThrowException(MrtException_Abs e)
        {
            // Throwing skips the list, so ExceptionList only ever holds exceptions from logging
            // mode.
            if (!LogExceptions) { throw e; }
            ExceptionList.Add(e);
        }
        /// <summary>
        /// Runs the provided method on the XAttribute to save its value in the format
        /// that was intended by the subclass that overrides this attribute.
        /// </summary>
        protected void Preparse()
        {
            PreparseData();
        }
        /// <summary>
        /// Determines if the MRT attribute has a valid Value value using
        /// the HasValidValue property.
        /// </summary>
        protected void ValidateValue()
        {
            if (!HasValidValue)
                LogOrThrowException(new AttributeValueException(this));
        }

        //-------------------------------------------------------------------------------------
        // Location Methods
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string containing the file's local path followed by this instance's line number.
        /// </summary>
        /// <param name="shorten">
        /// If true, only includes file name and not entire local path.
        /// </param>
        /// <seealso cref="MrtMessages.Location"/>
        public string Location(bool shorten = false)
        {
            return MrtMessages.Location(this, shorten);
        }
    }
}
