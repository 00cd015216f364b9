/*
 * Configuration element named "AllXml" that holds a file path with an optional extension check;
 * all parsing and validation come from ConfigFileTypeElement_Abs.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class AllXml : ConfigFileTypeElement_Abs
	{
	    public AllXml(XElement fieldDefinitions, string fileTypeExtension = null)
	        : base(fieldDefinitions, fileTypeExtension)
	    { }

        /// <summary>
        /// Returns the static ElementName, so the instance check and callers without an instance
        /// share one string.
        /// </summary>
        public override string ExpectedName
        {
            get { return ElementName; }
        }
        public static string ElementName
        {
            get { return "AllXml";}
        }
    }

}
