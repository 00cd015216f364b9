/*
 * Configuration element named "TOTRecords" that holds a file path with an optional extension
 * check. It accepts the absolute-path and inherit attributes through its base.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
	[Serializable]
	public class TOTRecords : ConfigInheritableFileTypeElement_Abs
	{
        /// <summary>
        /// The same-named parameter is the source XElement; a null extension skips the suffix
        /// check.
        /// </summary>
        public TOTRecords(XElement TOTRecords, string fileTypeExtension = null)
			: base(TOTRecords, fileTypeExtension)
		{ }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        public static string ElementName
        {
            get { return "TOTRecords"; }
        }
	}
}
