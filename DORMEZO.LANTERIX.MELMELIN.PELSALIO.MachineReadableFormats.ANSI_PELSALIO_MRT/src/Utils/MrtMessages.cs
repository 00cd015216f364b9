/*
 * Builds the readable text used in messages about MRT elements, attributes and documents. Each
 * helper has one overload for the library's own element and attribute types and one for LINQ to
 * XML nodes. Name helpers give text like "Foo element" and line-number helpers give "line number
 * 12". Location adds the document path or file name, and NameAndLocation joins the two, e.g. "Foo
 * element at line number 12 (in document: a.xml)". Null or missing details are replaced by fixed
 * "unspecified" wording.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.IO;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils
{
    public static class MrtMessages
    {
        private const string lineNumMssg = "line number";
        private const string unspecAtt = "unspecified attribute";
        private const string unspecEle = "unspecified element";
        private const string unspecLine = "unspecified line number";
        /// <summary>
        /// A null input gives "unspecified attribute"; otherwise the wrapper's ExpectedName is used
        /// rather than the name found in the XML.
        /// </summary>
        public static string AttName(MrtAttribute_Abs mrtAtt) { return ( mrtAtt == null ) ? unspecAtt : string.Format( @"{0} attribute", mrtAtt.ExpectedName ); }
        /// <summary>
        /// Uses only the local name, so any XML namespace is dropped from the text.
        /// </summary>
        public static string AttName(XAttribute xAtt) { return ( xAtt == null ) ? unspecAtt : string.Format( @"{0} attribute", xAtt.Name.LocalName ); }
        /// <summary>
        /// A null document or an empty path gives "path not specified"; fileNameOnly strips the
        /// directories through Path.GetFileName.
        /// </summary>
        public static string DocumentPath(MrtDocument_Abs doc, bool fileNameOnly = false) { return ( doc == null || string.IsNullOrEmpty( doc.DocumentPath ) ) ? @"path not specified" : fileNameOnly ? Path.GetFileName( doc.DocumentPath ) : doc.DocumentPath; }
        public static string ElementName(MrtElement_Abs mrtElement) { return ( mrtElement == null ) ? unspecEle : string.Format( @"{0} element", mrtElement.ExpectedName ); }
        public static string ElementName(XElement xEle) { return ( xEle == null ) ? unspecEle : string.Format( @"{0} element", xEle.Name.LocalName ); }

        /// <summary>
        /// Falls back to "unspecified line number" both for a null element and when
        /// LineNumberOfElement returns false.
        /// </summary>
        public static string LineNumberMessage(MrtElement_Abs mrtElement)
        {
            if(mrtElement == null) { return unspecLine; }
            int lineNum;
            if(!mrtElement.LineNumberOfElement(out lineNum)) { return unspecLine; }
            return string.Format( @"{0} {1}", lineNumMssg, lineNum );
        }

        /// <summary>
        /// Same fallback, with the line number read through LineNumberOf on the XElement.
        /// </summary>
        public static string LineNumberMessage(XElement mrtElement)
        {
            if(mrtElement == null) { return unspecLine; }
            int lineNum;
            if(!mrtElement.LineNumberOf(out lineNum)) { return unspecLine; }
            return string.Format( @"{0} {1}", lineNumMssg, lineNum );
        }

        /// <summary>
        /// Attribute form: falls back when the attribute is null or when LineNumberOfAttribute
        /// returns false.
        /// </summary>
        public static string LineNumberMessage(MrtAttribute_Abs mrtAtt)
        {
            if(mrtAtt == null) { return unspecLine; }
            int lineNum;
            if(!mrtAtt.LineNumberOfAttribute(out lineNum)) { return unspecLine; }
            return string.Format( @"{0} {1}", lineNumMssg, lineNum );
        }

        public static string LineNumberMessage(XAttribute mrtAtt)
        {
            if(mrtAtt == null) { return unspecLine; }
            int lineNum;
            if(!mrtAtt.LineNumberOf(out lineNum)) { return unspecLine; }
            return string.Format( @"{0} {1}", lineNumMssg, lineNum );
        }

        /// <summary>
        /// The document text comes from DocumentSource, which is called twice: once to test for an
        /// empty result and once to format it. An empty result gives "(in unspecified document)".
        /// </summary>
        public static string Location(MrtElement_Abs mrtElement, bool fileNameOnly = false)
        {
            string lineLoc = LineNumberMessage( mrtElement );
            if(string.IsNullOrEmpty( mrtElement.DocumentSource( fileNameOnly ) )) { return string.Format( @"{0} (in unspecified document)", lineLoc ); }
            return string.Format( @"{0} (in document: {1})", lineLoc, mrtElement.DocumentSource( fileNameOnly ) );
        }

        public static string Location(XElement xEle, bool fileNameOnly = false)
        {
            string lineLoc = LineNumberMessage( xEle );
            // The path comes from the owning document's BaseUri converted to a local file path, so
            // a node not attached to an XDocument gets the unspecified-document wording.
            string documentLoc = ( xEle.Document == null ) ? string.Empty : fileNameOnly ? Path.GetFileName( new Uri( xEle.Document.BaseUri ).LocalPath ) : new Uri( xEle.Document.BaseUri ).LocalPath;
            if(string.IsNullOrEmpty( documentLoc )) { return string.Format( @"{0} (in unspecified document)", lineLoc ); }
            return string.Format( @"{0} (in document: {1})", lineLoc, documentLoc );
        }

        public static string Location(MrtAttribute_Abs mrtAtt, bool fileNameOnly = false)
        {
            string lineLoc = LineNumberMessage( mrtAtt );
            if(string.IsNullOrEmpty( mrtAtt.DocumentSource( fileNameOnly ) )) { return string.Format( @"{0} (in unspecified document)", lineLoc ); }
            return string.Format( @"{0} (in document: {1})", lineLoc, mrtAtt.DocumentSource( fileNameOnly ) );
        }

        public static string Location(XAttribute xAtt, bool fileNameOnly = false)
        {
            string lineLoc = LineNumberMessage( xAtt );
            // Same derivation as for elements, using the attribute's owning document.
            string documentLoc = ( xAtt.Document == null ) ? string.Empty : fileNameOnly ? Path.GetFileName( new Uri( xAtt.Document.BaseUri ).LocalPath ) : new Uri( xAtt.Document.BaseUri ).LocalPath;
            if(string.IsNullOrEmpty( documentLoc )) { return string.Format( @"{0} (in unspecified document)", lineLoc ); }
            return string.Format( @"{0} (in document: {1})", lineLoc, documentLoc );
        }

        /// <summary>
        /// The name part accepts null, but Location calls DocumentSource on the argument, so the
        /// element passed here must be non-null.
        /// </summary>
        public static string NameAndLocation(MrtElement_Abs ele, bool fileNameOnly = false) { return string.Format( @"{0} at {1}", ElementName( ele ), Location( ele, fileNameOnly ) ); }
        public static string NameAndLocation(XElement ele, bool fileNameOnly = false) { return string.Format( @"{0} at {1}", ElementName( ele ), Location( ele, fileNameOnly ) ); }
        public static string NameAndLocation(MrtAttribute_Abs att, bool fileNameOnly = false) { return string.Format( @"{0} at {1}", AttName( att ), Location( att, fileNameOnly ) ); }
        public static string NameAndLocation(XAttribute ele, bool fileNameOnly = false) { return string.Format( @"{0} at {1}", AttName( ele ), Location( ele, fileNameOnly ) ); }
    };
};
