/*
 * Defines record type 7 as an UnsupportedRecord, so it gets that class's generic child parsing,
 * partially supported title and warning test, with no fields of its own.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type07
{
    public class Type07PackageUserDefinedImageRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Properties

        public static Xml_Information Info = new Xml_Information("PackageUserDefinedImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Passed to the base by the XElement constructor, so every record built from XML here
        /// reports record type 7.
        /// </summary>
        public static readonly UInt32 RecType = 7; 
        #endregion

        #region Constructor
        public Type07PackageUserDefinedImageRecord()
            : base()
        {
        }

        public Type07PackageUserDefinedImageRecord(XElement root)
            : base(root, RecType)
        {

        }
        #endregion
    }
}
