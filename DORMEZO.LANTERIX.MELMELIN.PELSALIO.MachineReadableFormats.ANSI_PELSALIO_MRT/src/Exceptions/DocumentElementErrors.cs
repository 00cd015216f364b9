/*
 * Exception types for problems the MRT reader finds in configuration documents, elements and
 * attributes. Each one derives from MrtException_Abs, or from PathIsInvalidException for file
 * paths. Each builds its text in a public static BuildMessage that the constructor calls inside
 * its base call, and then stores the entity that caused the error. Each constructor pair offers a
 * category form, which is Error by default or fixed, and an inner-exception form. MrtEntities
 * returns a new list naming the stored entities on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    #region =======================   Start of document element exceptions   ==========================
    /// <summary>
    /// Raised when a path element's absolute flag does not match its path: the flag says absolute
    /// but the path is not rooted, or the flag is false or missing but the path is rooted.
    /// </summary>
    [Serializable]
    public class ElementDoesNotSpecifyAbsoluteOrRelativeException : MrtException_Abs
    {
        #region +++++++++++++++++++     ctor region    +++++++++++++++++++

        /// <summary>The Configuration element containing the file configuration.</summary>
        private readonly ConfigPathTypeElement_Abs _pathTypeEle;

        /// <summary>
        /// BuildMessage runs inside the base initializer, before _pathTypeEle is assigned, so it is
        /// static and gets the element as a parameter rather than reading the field.
        /// </summary>
        public ElementDoesNotSpecifyAbsoluteOrRelativeException(ConfigPathTypeElement_Abs pathTypeEle, eCategory category = eCategory.Error)
            : base(BuildMessage(pathTypeEle), category) { _pathTypeEle = pathTypeEle; }

        /// <summary>
        /// The inner-exception form passes no category, so the category comes from the base
        /// constructor with that signature.
        /// </summary>
        public ElementDoesNotSpecifyAbsoluteOrRelativeException(ConfigPathTypeElement_Abs pathTypeEle, MrtException_Abs innerException)
            : base(BuildMessage(pathTypeEle), innerException) { _pathTypeEle = pathTypeEle; }

        public ElementDoesNotSpecifyAbsoluteOrRelativeException(ConfigPathTypeElement_Abs pathTypeEle, eCategory category, MrtException_Abs innerException)
            : base(BuildMessage(pathTypeEle), category, innerException) { _pathTypeEle = pathTypeEle; }
        #endregion //                 end of ctor region

        #region +++++++++++++++++++  Public Methods and Properties   +++++++++++++++++++
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { _pathTypeEle }; } }
        #endregion //                end of Public Methods and Properties region ======================

        #region //////////////////// start of static build message region  ///////////////////
        //------------------------------------------------------------------
        public static string BuildMessage(ConfigPathTypeElement_Abs fileTypeEle)
        {
            // A null element gives a null attribute, and the steps below treat that the same as a
            // missing attribute, so the message can still be built.
            AttributePathAbsolute_Abs att = fileTypeEle == null ? null : fileTypeEle.Att_Absolute;

            // An element that is null or has an empty Value is reported as "no path specified"
            // instead of an empty pair of parentheses.
            string docPath = (fileTypeEle != null && !string.IsNullOrEmpty(fileTypeEle.Value)) ? fileTypeEle.Value : "no path specified";

            // A missing attribute counts as false, so it takes the relative branch below.
            bool attValue = att != null && att.ValueBoolean; // The default value in the constructor is false

            // Both phrases come from the one flag, so the expected path kind and the claim about
            // rooting always disagree. With true the text reads "an absolute" and "is not rooted",
            // and with false it reads "a relative" and "is rooted".
            string attText = attValue ? "an absolute" : "a relative";
            string verbText = attValue ? "is not" : "is";

            // The attribute is named through MrtMessages.AttName when present. When absent, its
            // static AttributeName is used with a note that the default is false. The bool is
            // formatted by string.Format, so it appears as "True" or "False".
            string mrt = att == null ? string.Format("missing {0} attribute (default value is false)", AttributePathAbsolute_Abs.AttributeName) : string.Format("{0} with value ({1})", MrtMessages.AttName(att), attValue);

            // Example with the flag true and Value "data\in.txt": the text says the element is
            // expected to contain an absolute path, indicated by the attribute with value (True),
            // but the path is not rooted: (data\in.txt).
            return string.Format("{0} is expected to contain {1} path, indicated by {2}. However, the path {3} rooted: ({4}).",
                MrtExceptionUtils.NameAndLocation(fileTypeEle),
                attText,
                mrt,
                verbText,
                docPath);
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //            End of document element exceptions

    #region =======================   Start of document element exceptions   ==========================
    /// <summary>
    /// Raised when a file element is meant to hold a relative path but its value is absolute;
    /// MrtEntities reports only the file element, not the attribute.
    /// </summary>
    [Serializable]
    public class DocumentRelativePathIsAbsoluteException : MrtException_Abs
    {
        #region +++++++++++++++++++     ctor and source region    +++++++++++++++++++
        /// <summary>The Configuration element containing the file configuration.</summary>
        private readonly ConfigFileTypeElement_Abs FileTypeEle;

        /// <summary>
        /// The attribute is used only to build the message and is not kept. The category is fixed
        /// at Error.
        /// </summary>
        public DocumentRelativePathIsAbsoluteException(ConfigFileTypeElement_Abs fileTypeEle,
                                                       AttributeFileTypeAbsolute attAbs)
            : base(BuildMessage(fileTypeEle, attAbs), eCategory.Error) { FileTypeEle = fileTypeEle; }

        /// <summary>
        /// The inner-exception form passes no category to the base, so the base constructor decides
        /// it.
        /// </summary>
        public DocumentRelativePathIsAbsoluteException(ConfigFileTypeElement_Abs fileTypeEle,
                                                       AttributeFileTypeAbsolute attAbs,
                                                       MrtException_Abs innerException)
            : base(BuildMessage(fileTypeEle, attAbs), innerException) { FileTypeEle = fileTypeEle; }

        #endregion //                 end of ctor and source region

        #region +++++++++++++++++++  Public Methods and Properties   +++++++++++++++++++
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { FileTypeEle }; } }
        #endregion //                end of Public Methods and Properties region ======================

        #region //////////////////// start of static build message region  ///////////////////

        /// <summary>
        /// Unlike the path-type exception above, this message always says a relative path was
        /// expected and the path is absolute; the attribute's value is only quoted, not used to
        /// choose the wording.
        /// </summary>
        public static string BuildMessage(ConfigFileTypeElement_Abs fileTypeEle, AttributeFileTypeAbsolute attAbs)
        {
            // A null element or empty Value becomes "no path specified", as in the class above.
            string docPath = (fileTypeEle != null && !string.IsNullOrEmpty(fileTypeEle.Value)) ? fileTypeEle.Value : "no path specified";

            // A null attribute counts as false, so the message can report "(False)" even when no
            // attribute exists.
            bool attValue = attAbs != null && attAbs.ValueBoolean; // The default value in the constructor is false;
            // Here a present attribute is named by its ExpectedName. A missing one is named by
            // AttributePathAbsolute_Abs.AttributeName, with a note that its default is false.
            string attName = attAbs == null ? string.Format("missing {0} attribute (default value is false)", AttributePathAbsolute_Abs.AttributeName) : string.Format("{0} with value ({1})", attAbs.ExpectedName, attValue);


            // Example with a present attribute set to false and Value "C:\cfg\a.xml": the element
            // is expected to contain a relative path, indicated by the attribute with value
            // (False), but the path is absolute (C:\cfg\a.xml).
            return string.Format("{0} is expected to contain a relative path, indicated by {1}. However, the path is absolute ({2}).",
                MrtExceptionUtils.NameAndLocation(fileTypeEle),
                attName,
                docPath);
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //            End of document element exceptions


    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// A PathIsInvalidException for file elements; it adds no members of its own and only supplies
    /// the "file" description to each base constructor.
    /// </summary>
    [Serializable]
    public class FilePathIsInvalidException : PathIsInvalidException
    {
        /// <summary>
        /// Protected so that subclasses can reuse the same description in their own base calls.
        /// </summary>
        protected const string PathDesc = "file";
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// directoryPath is optional and defaults to null; it is forwarded unchanged to the base
        /// together with PathDesc.
        /// </summary>
        public FilePathIsInvalidException(ConfigFileTypeElement_Abs fileTypeEle, 
            string directoryPath = null, 
            eCategory category = eCategory.Error) : base(fileTypeEle, PathDesc, directoryPath,category) { }

        /// <summary>
        /// The base expects the category and inner exception before the description and directory,
        /// so the arguments are reordered here; directoryPath stays last so it can keep its null
        /// default.
        /// </summary>
        public FilePathIsInvalidException(ConfigFileTypeElement_Abs fileTypeEle, 
            eCategory category, 
            MrtException_Abs innerException, string directoryPath = null) : base(fileTypeEle, category, innerException, PathDesc, directoryPath) { }

        /// <summary>
        /// The form without a category leaves the category to the matching base constructor.
        /// </summary>
        public FilePathIsInvalidException(ConfigFileTypeElement_Abs fileTypeEle, 
            MrtException_Abs innerException, string directoryPath = null) : base(fileTypeEle, innerException, PathDesc, directoryPath) { }
        #endregion //                 end of ctor region
    }
    #endregion //              end of general exceptions region  ======================

    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when the reader's configuration file path is empty or cannot be used; MrtEntities
    /// reports the reader itself.
    /// </summary>
    [Serializable]
    public class MrtReaderInvalidConfigurationFilePathException : MrtException_Abs
    {
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>The reader whose configuration file path is invalid.</summary>
        private readonly ANSI_PELSALIO_MRT_Reader _reader;
        #endregion //             end of source of exceptions region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// The message argument is passed to BuildMessage as the path, so callers should pass the
        /// path text, not a finished sentence.
        /// </summary>
        public MrtReaderInvalidConfigurationFilePathException(ANSI_PELSALIO_MRT_Reader reader, string message)
            : base(BuildMessage(message), eCategory.Error) { _reader = reader; }

        /// <summary>
        /// The inner-exception form uses the base constructor without a category.
        /// </summary>
        public MrtReaderInvalidConfigurationFilePathException(ANSI_PELSALIO_MRT_Reader reader, string message, MrtException_Abs innerException)
            : base(BuildMessage(message), innerException) { _reader = reader; }
        #endregion //                 end of ctor region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { _reader }; } }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        /// <summary>
        /// The wording depends only on whether the path is null or empty; the file is not checked
        /// here.
        /// </summary>
        public static string BuildMessage(string docPath)
        {
            bool pathEmpty = string.IsNullOrEmpty(docPath);

            // Both null and "" lead here, so neither yields empty parentheses.
            if (pathEmpty)
            {
                // Example: BuildMessage(null) returns "Invalid file path (path not specified).".
                return string.Format("{0} (path not specified).",
                    "Invalid file path");
            }
            // Example: BuildMessage("cfg.xml") returns "Invalid file path (cfg.xml): the file
            // could not be found or is inaccessible.".
            return string.Format("{0} ({1}): {2}.",
                    "Invalid file path",
                    docPath,
                    "the file could not be found or is inaccessible");
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================

    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when an element has an attribute that repeats a sibling attribute. Only the parent
    /// element is kept as an entity; the duplicate appears only in the message text.
    /// </summary>
    [Serializable]
    public class AttributeIsUnpermittedDuplicateException : MrtException_Abs
    {
        /// <summary>The element encapsulating the bad attribute.</summary>
        public MrtElement_Abs ParentEle { get; protected set; }  
        
        #region <<<<<<<<<<<<<<<<<<<<<<<<<     ctor and source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Constructs the exception.</summary>
        /// <param name="parentEle">The parent element that caused the exception.</param>
        /// <param name="att">The attribute that is an unpermitted duplicate.</param>
        public AttributeIsUnpermittedDuplicateException(MrtElement_Abs parentEle, XAttribute att)
            : base(BuildMessage(parentEle, att), eCategory.Error) { ParentEle = parentEle; }

        /// <summary>Constructs the exception.</summary>
        /// <param name="parentEle">The parent element that caused the exception.</param>
        /// <param name="att">The attribute that is an unpermitted duplicate.</param>
        /// <param name="innerException">The exception that caused this exception.</param>
        public AttributeIsUnpermittedDuplicateException(MrtElement_Abs parentEle, XAttribute att, MrtException_Abs innerException)
            : base(BuildMessage(parentEle, att), innerException) { ParentEle = parentEle; }

        #endregion //             end of ctor and source of exceptions region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { ParentEle }; } }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        /// <summary>
        /// Both parts are rendered by MrtExceptionUtils.NameAndLocation, which is called once for
        /// the element and once for the raw XAttribute, so the message can place both in the
        /// source.
        /// </summary>
        public static string BuildMessage(MrtElement_Abs parentEle, XAttribute att)
        {
            var eleText = MrtExceptionUtils.NameAndLocation(parentEle);
            var attText = MrtExceptionUtils.NameAndLocation(att);
            return string.Format("{0} has {1}, which is an unpermitted duplicate of another sibling attribute.",
                eleText, attText);
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================



    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when configurations name a parent that cannot be found; every unlinked configuration
    /// is kept and reported as an entity.
    /// </summary>
    [Serializable]
    public class MrtReaderParentConfigLinkNotFoundException : MrtException_Abs
    {
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>The configurations that could not be linked to a parent.</summary>
        private readonly List<Config> _configList;
        #endregion //             end of source of exceptions

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// The list is stored by reference, not copied. The message is fixed at construction, so
        /// later changes to the list show up in MrtEntities but not in the text.
        /// </summary>
        public MrtReaderParentConfigLinkNotFoundException(List<Config> mrtConfigs)
            : base(BuildMessage(mrtConfigs), eCategory.Error) { _configList = mrtConfigs; }

        /// <summary>
        /// The inner-exception form uses the base constructor without a category.
        /// </summary>
        public MrtReaderParentConfigLinkNotFoundException(List<Config> mrtConfigs, MrtException_Abs innerException)
            : base(BuildMessage(mrtConfigs), innerException) { _configList = mrtConfigs; }
        #endregion //                 end of ctor region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities
        {
            // mrtConfigs must not be null, because AddRange reads it directly.
            get
            {
                // A fresh list on each call lets callers change the result without altering the
                // stored configurations.
                var mrtEnts = new List<IMrtEntity>();
                mrtEnts.AddRange(_configList);
                return mrtEnts;
            }
        }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        /// <summary>
        /// mrtConfigs must not be null, since Count and Select are called on it directly, and each
        /// Config in it needs a non-null Att_Parent for the CSV step.
        /// </summary>
        public static string BuildMessage(List<Config> mrtConfigs)
        {
            // Only a count of exactly one takes the singular noun; zero and two or more both read
            // "configurations".
            string config = mrtConfigs.Count == 1 ? "configuration" : "configurations";
            // Each configuration is shown as "[<name and location>, Parent Name: <parent value>]"
            // and joined by CsvFormat.GetCsvFromList. This runs even for an empty list, where the
            // result is not used.
            string csv = CsvFormat.GetCsvFromList(mrtConfigs.Select(c => string.Format("[{0}, Parent Name: {1}]", MrtExceptionUtils.NameAndLocation(c), c.Att_Parent.Value)).ToList(), true);
            // An empty list ends the sentence with a bare period; otherwise the joined entries are
            // added in parentheses.
            string end = mrtConfigs.Count == 0 ? "." : string.Format(". Unlinked Configs: ({0}).", csv);
            // Example with one entry: "The following configuration cannot be linked because the
            // parent attribute value does not indicate a valid parent. Unlinked Configs: ([...])."
            // With none the text starts "Unspecified configurations".
            return mrtConfigs.Count == 0
                ? string.Format("Unspecified {0} {1}{2}", config,
                    "cannot be linked because the parent attribute value does not indicate a valid parent",
                    end)
                : string.Format("The following {0} {1}{2}", config,
                    "cannot be linked because the parent attribute value does not indicate a valid parent",
                    end);
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================




    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when a configuration's parent attribute equals its own name, which would link the
    /// configuration to itself.
    /// </summary>
    [Serializable]
    public class MrtReaderParentConfigLinkEqualsSelfException : MrtException_Abs
    {
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>The configuration whose parent link refers to itself.</summary>
        private readonly Config _config;
        #endregion //             end of source of exceptions

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// mrtConfig should not be null, since MrtEntities reads its Att_Parent and Att_Name;
        /// BuildMessage alone handles a null value.
        /// </summary>
        public MrtReaderParentConfigLinkEqualsSelfException(Config mrtConfig)
            : base(BuildMessage(mrtConfig), eCategory.Error) { _config = mrtConfig; }

        /// <summary>
        /// The inner-exception form uses the base constructor without a category.
        /// </summary>
        public MrtReaderParentConfigLinkEqualsSelfException(Config mrtConfig, MrtException_Abs innerException)
            : base(BuildMessage(mrtConfig), innerException) { _config = mrtConfig; }
        #endregion //                 end of ctor region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { _config, _config.Att_Parent, _config.Att_Name }; } }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        /// <summary>
        /// The text is built in two parts so that the parent value can be left out when there is no
        /// configuration.
        /// </summary>
        public static string BuildMessage(Config config)
        {
            string message = string.Format("{0} cannot be linked because the parent attribute value is equal to the name attribute value",
                MrtExceptionUtils.NameAndLocation(config));
            // The value gets a leading space here, so the format below yields "... name attribute
            // value. Base" for a parent value of "Base".
            string parentValue = config == null ? string.Empty : string.Format(" {0}", config.Att_Parent.Value);

            // With a null config the suffix is empty and the text just ends after the period.
            return string.Format("{0}.{1}",
                message, parentValue);
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================



    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when a named configuration in the configurations document is invalid; MrtEntities
    /// reports the document, not the configuration.
    /// </summary>
    [Serializable]
    public class MrtReaderFoundInvalidConfigurationException : MrtException_Abs
    {
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>The Document element containing the invalid information.</summary>
        private readonly ConfigurationsDocument _document;
        #endregion //             end of source of exceptions

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// configName is used only in the message; only the document is stored.
        /// </summary>
        public MrtReaderFoundInvalidConfigurationException(ConfigurationsDocument configDoc, string configName)
            : base(BuildMessage(configDoc, configName), eCategory.Error) { _document = configDoc; }

        /// <summary>
        /// The inner-exception form uses the base constructor without a category.
        /// </summary>
        public MrtReaderFoundInvalidConfigurationException(ConfigurationsDocument configDoc, string configName, MrtException_Abs innerException)
            : base(BuildMessage(configDoc, configName), innerException) { _document = configDoc; }
        #endregion //                 end of ctor region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { _document }; } }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        /// <summary>
        /// A null document takes priority: the text then says the file was not found, whatever
        /// configName is.
        /// </summary>
        public static string BuildMessage(ConfigurationsDocument configurationsDoc, string configName)
        {
            // A null or empty name gives "Unspecified configuration"; otherwise the name is
            // quoted, as in "Configuration with name Base".
            string configPart = string.IsNullOrEmpty(configName) ? "Unspecified configuration" : string.Format("Configuration with name {0}", configName);
            // When the document exists, its path is rendered by MrtExceptionUtils.DocumentPath and
            // appended after the configuration part.
            return configurationsDoc == null
                ? "The configurations file was not found."
                : string.Format("{0} was invalid in the configurations file: {1}",
                    configPart, MrtExceptionUtils.DocumentPath(configurationsDoc));
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================


    #region =======================   Start of general exceptions   ==========================
    /// <summary>
    /// Raised when the configurations document gives no usable configuration; the document is kept
    /// as the only entity.
    /// </summary>
    [Serializable]
    public class MrtReaderFoundNoConfigurationsException : MrtException_Abs
    {
        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>The Document containing the invalid configurations.</summary>
        private readonly ConfigurationsDocument _document;
        #endregion //             end of source of exceptions

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      ctor region    >>>>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>
        /// The message is built from the document before it is stored.
        /// </summary>
        public MrtReaderFoundNoConfigurationsException(ConfigurationsDocument configDoc)
            : base(BuildMessage(configDoc), eCategory.Error) { _document = configDoc; }

        /// <summary>
        /// The inner-exception form uses the base constructor without a category.
        /// </summary>
        public MrtReaderFoundNoConfigurationsException(ConfigurationsDocument configDoc, MrtException_Abs innerException)
            : base(BuildMessage(configDoc), innerException) { _document = configDoc; }
        #endregion //                 end of ctor region

        #region <<<<<<<<<<<<<<<<<<<<<<<<<      source of exceptions region    >>>>>>>>>>>>>>>>>>>>>>>>
        /// <summary>Gets all MRT IO entities related to this exception. This should be overridden by inheritors to include the relevant MRT entities.</summary>
        /// <value>The MRT IO entities.</value>
        public override List<IMrtEntity> MrtEntities { get { return new List<IMrtEntity> { _document }; } }
        #endregion //             end of source of exceptions region

        #region //////////////////// start of static build message region  ///////////////////
        public static string BuildMessage(ConfigurationsDocument configurationsDocument)
        {
            // A null document reuses the same "not found" text as the invalid-configuration
            // exception above; otherwise the document's path is appended.
            return configurationsDocument == null
               ? "The configurations file was not found."
               : string.Format("No valid configurations were found in the configurations file: {0}",
                   MrtExceptionUtils.DocumentPath(configurationsDocument));
        }
        #endregion //          end of static build message region  ///////////////////
    }
    #endregion //              end of general exceptions region  ======================
}
