/*
 * Holds an XML path string and its depth, which is set at construction by splitting the path into
 * segments. Comparison methods test the stored path against other paths in three ways: exact match
 * with optional trailing-slash trimming, match up to a given depth through a library helper, or
 * match against an element's absolute XPath with its root segment removed. Segment accessors split
 * the path again on each call.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml.Linq;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
  using MetaData;

  [Serializable]
  public class XmlSinglePathInfo {
    private uint level;
    private string path;

    public XmlSinglePathInfo(string path) { PreparseData(path); }

    /// <summary>
    /// Number of segments SplitXmlPath returns with empty ones removed; 0 for a null or empty path.
    /// </summary>
    public uint Level { get { return level; } protected set { level = value; } }

    public string Path { get { return path; } protected set { path = value; } }

    public virtual bool MatchesAnotherPath(string pathToCompare,
        bool ignoreFinalSlash = true) {
      return PathsMatch(Path, pathToCompare, ignoreFinalSlash); }

    public virtual bool MatchesAnotherPathToLevel(string pathToCompare,
      int level) {
      return PathsMatchToLevel(Path, pathToCompare, level);
    }

    public virtual bool MatchesXElementPath(XElement ele) {
      // A null element yields false before any XPath is built; the XPath still carries its root,
      // so the overload strips it.
      return ele != null &&
        MatchesXElementPath(ele.GetAbsoluteXPath(false));
    }

    public virtual bool MatchesXElementPath(string path,
      bool pathExcludesRoot = false, NSMapProcessor proc = null) {
      string pathToCompare = pathExcludesRoot ?
        path :
        path.GetPathWithoutRoot();
      if (string.IsNullOrEmpty(pathToCompare)) return false;
      if (string.IsNullOrEmpty(Path)) return false;
      string thisPath = proc == null ?
        Path :
        proc.RemoveDuplicatePrefixes(Path);
      // A leading slash is added to the stored path, so "a/b" matches "/a/b"; trailing slashes are
      // not trimmed here.
      return string.Format("/{0}", thisPath) == pathToCompare;
    }

    public virtual bool PathsMatch(string firstPath, string pathToCompare,
        bool ignoreFinalSlash = true) {
      string comparingPath = pathToCompare;
      string basePath = firstPath;
      if (ignoreFinalSlash) {
        // Only one trailing slash is dropped, so "a//" becomes "a/".
        comparingPath = comparingPath.EndsWith("/") ?
          comparingPath.Substring(0, comparingPath.Length - 1) :
          comparingPath;
        basePath = basePath.EndsWith("/") ?
          basePath.Substring(0, basePath.Length - 1) :
          basePath;
      }
      return basePath.Equals(comparingPath);
    }

    public virtual bool PathsMatchToLevel(string firstPath,
      string pathToCompare, int level) {
      return XDoc_Util.PathsAreEqualToGivenLevel(firstPath, pathToCompare,
        level);
    }

    public bool GetSplitPath(out List<string> pathList, bool removeEmpty = true) {
      pathList = !string.IsNullOrEmpty(Path) ?
          Path.SplitXmlPath(removeEmpty) :
          new List<string>();
      return pathList.Count != 0;
    }

    public bool GetSplitPath(uint index, out string pathSegment) {
      pathSegment = string.Empty;
      List<string> pathList;
      // An index equal to the segment count is out of range and returns false.
      if (!GetSplitPath(out pathList) || pathList.Count <= index) {
        return false;
      }
      pathSegment = pathList[(int)index];
      return true;
    }

    protected bool GetLevel(out uint level) {
      level = 0;
      List<string> pathList;
      if (!GetSplitPath(out pathList)) { return false; }
      level = (uint)pathList.Count();
      return true;
    }
    /// <summary>
    /// The success flag is discarded; an empty path gives level 0.
    /// </summary>
    protected uint GetLevel() {
      uint level;
      GetLevel(out level);
      return level;
    }
    private void PreparseData(string path) {
      Path = path;
      Level = GetLevel();
    }
  }
}
