/*
 * Defines two MRT exceptions: one for a configuration whose XML schema could not be used, and one
 * for a field definition path that stayed unlinked after linking to parent documents. Each builds
 * its message through a static BuildMessage called in the base constructor call, so the message is
 * fixed before any property is set. Each exposes the entities involved through MrtEntities for
 * reporting.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.Indexing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class InvalidSchemaMrtException : MrtException_Abs
    {
        public InvalidSchemaMrtException(MrtConfig c, InvalidSchemaException xsdPath)
            : base(BuildMessage(c, xsdPath), eCategory.Error)
        {
            InvSchemaException = xsdPath;
            Config = c;
        }

        /// <summary>
        /// A new single-entry list is built on each read, pairing the fixed name SchemaDir with the
        /// schema location from the wrapped exception.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                return new List<IMrtEntity>
                {
                    new SchemaInfo("SchemaDir", InvSchemaException.XsdLocation)
                };
            }
        }

        public MrtConfig Config { get; protected set; }

        public InvalidSchemaException InvSchemaException { get; protected set; }

        public static string BuildMessage(MrtConfig c,
                                          InvalidSchemaException xsdLoc)
        {
            // A null configuration yields no name and so no " for ..." suffix, and the same
            // happens when GetName returns an empty string.
            string name           = c == null ? string.Empty : c.GetName(true, "configuration");
            string configForMsg = name == string.Empty ? string.Empty : string.Format(" for {0}", name);

            // With no inner exception the message is generic. Otherwise, for a config named X and
            // reason R, it reads "Invalid schema specified for X. R", because the format places
            // argument 1 before argument 0.
            if(xsdLoc == null)
                return string.Format("Unspecified schema document is not valid{0}.",
                                     configForMsg);
            
            string reason = string.Format("{0}", xsdLoc.Message);
            
            return string.Format("Invalid schema specified{1}. {0}",
                                 reason, configForMsg);
        }

        /// <summary>
        /// A minimal IMrtEntity holding only a name and a path, so the schema location can appear
        /// among the exception's entities.
        /// </summary>
        private class SchemaInfo : IMrtEntity
        {
            private readonly string path;

            public SchemaInfo(string name, string location)
            {
                ExpectedName = name;
                path = location;
            }

            public string ExpectedName { get; private set; }
            public string Location(bool shorten)
            {
                // With shorten set, only the file name part of the stored path is returned.
                return shorten ? FileIO.GetFileNameFromPath(path) : path;
            }
        }
    }

    [Serializable]
    public class FieldDefXmlPathMissingParentException : MrtException_Abs
    {
        /// <summary>
        /// Both constructors take the offending element's XMLPath from the linked path's field
        /// definition. The message names that element's location and the unlinked path string.
        /// </summary>
        public FieldDefXmlPathMissingParentException(LinkedXmlPath   linkedPathNoParent)
            : base(BuildMessage(linkedPathNoParent), eCategory.Error)
        {
            XmlPath = linkedPathNoParent.FieldDef.Ele_XMLPath;
        }

        /// <summary>
        /// Passes the inner exception to the base in place of a category.
        /// </summary>
        public FieldDefXmlPathMissingParentException(LinkedXmlPath   linkedPathNoParent,
                                                     MrtException_Abs innerException) 
            : base(BuildMessage(linkedPathNoParent), innerException)
        {
            XmlPath = linkedPathNoParent.FieldDef.Ele_XMLPath;
        }

        public override List<IMrtEntity> MrtEntities
        {
            get { return new List<IMrtEntity>() { XmlPath }; }
        }

        public MrtConfig       Config  { get; protected set; }
        public XMLPath   XmlPath { get; protected set; }

        public static string BuildMessage(LinkedXmlPath   linkedPathNoParent)
        {
            string fieldDefLoc = MrtExceptionUtils.NameAndLocation(linkedPathNoParent.FieldDef.Ele_XMLPath);
            string path        = linkedPathNoParent.PathInfo.Path;

            return String.Format("After linking to parent documents, {0} contained the following path " +
                                 "that could not be linked to a parent: {1}", fieldDefLoc, path);
        }
    }
}
