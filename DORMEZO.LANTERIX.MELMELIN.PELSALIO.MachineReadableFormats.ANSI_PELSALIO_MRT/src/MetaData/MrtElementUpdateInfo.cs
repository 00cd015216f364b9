/*
 * Tracks the file path an element was first read from and the ordered list of files that later
 * updated it. The latest path is the last update, or the source path when there are no updates.
 * Report gives a short chain of file names and ReportVerbose lists full paths.
 * UpdateHistoryWithPreviousInfo puts an earlier record in front of this one, so the history reads
 * from source to latest.
 */
using System.Collections.Generic;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.IO;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData
{
    [System.SerializableAttribute]
    public class MrtElementUpdateInfo
    {
        public MrtElementUpdateInfo(string sourceXmlPath) : this() { XmlSourcePath = sourceXmlPath; }
        public MrtElementUpdateInfo() { XmlUpdatePaths = new List<string>(); }
        #region: Accessors :
        public string XmlSourcePath { get; private set; }
        public List<string> XmlUpdatePaths { get; private set; }
        #endregion
        #region: Public Methods :
        /// <summary>
        /// Returns the last entry of XmlUpdatePaths, so updates must be appended in order; with no
        /// updates it falls back to XmlSourcePath.
        /// </summary>
        public string GetLatestFilePath()
        {
            if(this.HasBeenUpdated()) { return XmlUpdatePaths[ XmlUpdatePaths.Count - 1 ]; }
            else return XmlSourcePath;
        }

        public bool HasBeenUpdated() { return ( XmlUpdatePaths != null ) && ( XmlUpdatePaths.Count != 0 ); }

        public string Report(bool reportIfNoUpdate = false)
        {
            // With no updates and reportIfNoUpdate false the result is empty; otherwise a source
            // a.xml with updates b.xml and c.xml gives "Update History: a.xml->b.xml->c.xml".
            if(!reportIfNoUpdate && XmlUpdatePaths.Count == 0) { return string.Empty; }
            StringBuilder sb = new StringBuilder();
            sb.Append("Update History: ");
            sb.Append( Path.GetFileName( XmlSourcePath ) );
            foreach(string path in XmlUpdatePaths)
            {
                sb.Append(string.Format( @"->{0}", Path.GetFileName( path ) ));
            }
            return sb.ToString();
        }

        public string ReportVerbose(bool reportIfNoUpdate = false)
        {
            if(!reportIfNoUpdate && XmlUpdatePaths.Count == 0) { return string.Empty; }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Source:");
            sb.AppendLine( string.Format( @"{0}{1}", StringMarkup.SmallTab, XmlSourcePath ) );
            if(XmlUpdatePaths.Count != 0)
            {
                sb.AppendLine("Update History:");
                foreach(string path in XmlUpdatePaths)
                {
                    sb.AppendLine( string.Format( @"{0}{1}", StringMarkup.SmallTab, path ) );
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Example: a previous record with source A and updates [B], merged into this record with
        /// source C and no updates, ends as source A with updates [B, C]. Returns false and changes
        /// nothing when the previous info is null or has no source path.
        /// </summary>
        public bool UpdateHistoryWithPreviousInfo(MrtElementUpdateInfo previousUpdateInfo)
        {
            if(previousUpdateInfo == null) { return false; }
            if(string.IsNullOrEmpty(previousUpdateInfo.XmlSourcePath)) { return false; }
            if(previousUpdateInfo.XmlUpdatePaths != null && previousUpdateInfo.XmlUpdatePaths.Count > 0) { XmlUpdatePaths.AddRange( previousUpdateInfo.XmlUpdatePaths ); }
            XmlUpdatePaths.Add( XmlSourcePath );
            this.XmlSourcePath = previousUpdateInfo.XmlSourcePath;
            return true;
        }
        #endregion
    };
}
