/*
 * Configuration element named "SchemaDir" that holds a directory path and accepts only the
 * absolute-path attribute.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class SchemaDir : ConfigDirTypeElement_Abs
    {
        /// <summary>
        /// No extension is taken, as the directory base has no suffix check; value and attribute
        /// parsing keep their defaults.
        /// </summary>
        public SchemaDir(XElement fieldDefinitions) : base(fieldDefinitions) { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }
        public static string ElementName
        {
            get { return "SchemaDir"; }
        }
    }
}
