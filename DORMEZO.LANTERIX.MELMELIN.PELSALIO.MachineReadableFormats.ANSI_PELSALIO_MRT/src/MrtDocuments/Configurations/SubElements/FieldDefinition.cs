/*
 * Configuration element named "FieldDefinition" that holds a file path with an optional extension
 * check. It accepts the absolute-path and inherit attributes through
 * ConfigInheritableFileTypeElement_Abs.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class FieldDefinition : ConfigInheritableFileTypeElement_Abs
	{
	    /// <summary>
	    /// Only the element and the extension are passed on, so value and attribute parsing keep
	    /// the base defaults, which are both true.
	    /// </summary>
	    public FieldDefinition(XElement fieldDefinitions, string fileTypeExtension = null)
	        : base(fieldDefinitions, fileTypeExtension)
		{ }

        public override string ExpectedName
        {
            get { return ElementName; }
        }
        public static string ElementName
        {
            get { return "FieldDefinition"; }
        }
	}
}
