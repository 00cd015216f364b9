using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Controls the flow of information from one class of data, to another. Controls input output (I/O).
    /// </summary>
    public static class FileIO
    {
        /// <summary>
        /// Back slash symbol.
        /// </summary>
        /// \
        public const char BackSlash = '\\';

        /// <summary>
        /// File path extension for log files.
        /// </summary>
        /// .log
        public const string LogFileOutputExtension = ".log";

        /// <summary>
        /// Slash symbol.
        /// </summary>
        public const char Slash = '/';

        /// <summary>
        /// File path extension for text output files.
        /// </summary>
        /// .txt
        public const string TextOutputExtension = ".txt";

        /// <summary>
        /// The text output folder
        /// </summary>
        public const string TextOutputFolder = "Text Output";

        /// <summary>
        /// Time stamp format
        /// </summary>
        /// yyyy.MM.dd.HH.mm.ss
        public const string TimeStampFormat = "yyyy.MM.dd.HH.mm.ss";

        /// <summary>
        /// Time stamp format files
        /// </summary>
        /// yyyy-MM-dd-HH-mm-ss
        public const string TimeStampFormatFiles = "yyyy-MM-dd-HH-mm-ss";

        /// <summary>
        /// File path extension for XML files.
        /// </summary>
        /// .xml
        public const string XmlOutputExtension = ".xml";

        /// <summary>
        /// The XML output folder
        /// </summary>
        public const string XmlOutputFolder = "XML Output";

        /// <summary>
        /// Folder for error logs chosen in a program's options; Log uses it when no existing
        /// output location is given and it exists itself.
        /// </summary>
        public static string ConfiguredLogDirectory { get; set; }

        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        /// <value>
        /// The time stamp.
        /// </value>
        public static string TimeStamp
        {
            // Local time with dots, e.g. "2024.01.31.13.45.00".
            get { return DateTime.Now.ToString(TimeStampFormat); }
        }

        /// <summary>
        /// Gets the time stamp files.
        /// </summary>
        public static string TimeStampFiles
        {
            // Dashes instead of dots, e.g. "2024-01-31-13-45-00", for use in file and folder
            // names.
            get { return DateTime.Now.ToString(TimeStampFormatFiles); }
        }

        /// <summary>
        /// Gets the time stamp files UTC.
        /// </summary>
        public static string TimeStampFilesUtc
        {
            // UTC with a trailing 'Z'. In a custom format 'Z' is not a specifier, so it is written
            // as-is, e.g. "2024-01-31-13-45-00Z".
            get { return DateTime.UtcNow.ToString("yyyy-MM-dd-HH-mm-ssZ"); }
        }

        /// <summary>
        /// Gets the time stamp UTC with local time.
        /// </summary>
        public static string TimeStampUtcWithLocalTime
        {
            get
            {
                // The DST check uses the UTC instant; the zone name shown follows from that check.
                DateTime selectedTime = DateTime.UtcNow;
                TimeZone localZone = TimeZone.CurrentTimeZone;
                bool usesDST = localZone.IsDaylightSavingTime(selectedTime);
                string abbreviatedZone = (usesDST) ? localZone.DaylightName : localZone.StandardName;
                // "u" gives the sortable universal form ending in 'Z'; "t" gives the short local
                // time in the current culture.
                return string.Format("{0} (Local Time: {1} {2})", selectedTime.ToString("u"),
                    selectedTime.ToLocalTime().ToString("t"), abbreviatedZone);
            }
        }

        /// <summary>
        /// Applications the name.
        /// </summary>
        /// <param name="replaceWithSpace">The replace with space.</param>
        /// <returns>String</returns>
        public static string ApplicationName(string replaceWithSpace = null)
        {
            // The replace argument is the text to turn into spaces, e.g. "_" turns "My_App" into
            // "My App".
            return string.IsNullOrEmpty(replaceWithSpace)
                ? ApplicationAssembly.GetName().Name
                : ApplicationAssembly.GetName().Name.Replace(replaceWithSpace, " ");
        }

        /// <summary>
        /// The program's entry assembly; this library itself where there is no managed entry point
        /// (GetEntryAssembly is null, e.g. under a test host).
        /// </summary>
        private static Assembly ApplicationAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
        }

        /// <summary>
        /// Gets the application version.
        /// </summary>
        /// <value>
        /// The application version.
        /// </value>
        public static Version ApplicationVersion
        {
            get { return ApplicationAssembly.GetName().Version; }
        }

        /// <summary>
        /// Applications the name and version.
        /// </summary>
        /// <param name="sb">The sb.</param>
        /// <param name="replaceWithSpace">The replace with space.</param>
        public static void ApplicationNameAndVersion(this StringBuilder sb, string replaceWithSpace = "_")
        {
            // A null builder does nothing and throws nothing.
            if (sb == null)
            {
                return;
            }
            sb.AppendFormat("Application Name: {0}{1}", ApplicationName(replaceWithSpace), Environment.NewLine);
            sb.AppendFormat("Application Version: {0}{1}", ApplicationVersion, Environment.NewLine);
        }

        /// <summary>
        /// Adds the time stamp to file name.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="utc">if set to <c>true</c> [UTC].</param>
        /// <param name="replaceFileExt">The replace file ext.</param>
        /// <returns>String</returns>
        public static string AddTimeStampToFileName(string path, bool utc = false, string replaceFileExt = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            // Only the file name is kept, so the result is a bare name with no directory, e.g.
            // "C:\a\run.xml" becomes "run_2024-01-31-13-45-00.xml".
            string fileName = Path.GetFileNameWithoutExtension(path);
            // A replacement extension should include its leading dot; an empty string drops the
            // extension.
            string fileExt = replaceFileExt ?? Path.GetExtension(path);
            return string.Format("{0}_{1}{2}", fileName, (utc) ? TimeStampFilesUtc : TimeStampFiles, fileExt);
        }

        /// <summary>
        /// Combines the paths.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <returns>String</returns>
        public static string CombinePaths(params string[] paths)
        {
            if (paths == null || !paths.Any())
            {
                return string.Empty;
            }

            // A single path is returned as given, without separator trimming or normalization.
            if (paths.Count() == 1)
            {
                return paths[0];
            }
            // Leading separators are trimmed from every later part, because Path.Combine drops
            // everything before a rooted part. For example, "C:\out" and "\sub" would otherwise
            // give "\sub". This changes the caller's array in place.
            for (int i = 1; i < paths.Length; i++)
            {
                paths[i] = paths[i].TrimStart(BackSlash, Slash);
            }
            return Path.Combine(paths);
        }

        /// <summary>
        /// Determines the type.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>TypeOfInput</returns>
        public static TypeOfInput DetermineType(string input)
        {
            TypeOfInput result = TypeOfInput.Unknown;
            if (!FileOrDirectoryExists(input))
            {
                return result;
            }
            // Existence was checked first, so GetAttributes does not throw for a missing path.
            FileAttributes attr = File.GetAttributes(input);
            //detect whether its a directory or file
            if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
            {
                result = TypeOfInput.Directory;
            }
            else if ((attr & FileAttributes.Normal) == FileAttributes.Normal)
            {
                result = TypeOfInput.File;
            }
            else if ((attr & (FileAttributes.Archive | FileAttributes.ReadOnly)) != 0)
            {
                result = TypeOfInput.File;
            }
            return result;
        }

        /// <summary>
        /// Displays the file.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void DisplayFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            // Opens the file with its associated program through the shell.
            Process.Start(Path.GetFullPath(path));
        }

        /// <summary>
        /// Files the is XML.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="throwException">if set to <c>true</c> [throw exception].</param>
        /// <returns>Boolean</returns>
        public static bool FileIsXml(string filePath, bool throwException = false)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    return false;
                }
                // Only the first line is read; the file counts as XML when it starts with '<'
                // after leading whitespace, so a byte order mark or a blank first line makes it
                // fail.
                using (var fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (var bs = new BufferedStream(fs))
                    {
                        using (var sr = new StreamReader(bs))
                        {
                            string line = sr.ReadLine();
                            if (string.IsNullOrEmpty(line))
                            {
                                return false;
                            }
                            string trimmedLine = line.TrimStart();
                            if (string.IsNullOrEmpty(trimmedLine))
                            {
                                return false;
                            }
                            if (trimmedLine[0] != '<')
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                // With throwException set, the alert is skipped and the caller gets the original
                // exception.
                if (throwException)
                {
                    throw;
                }
                ReportUnauthorizedAccess(filePath, e);
                return false;
            }
            catch (Exception)
            {
                if (throwException)
                {
                    throw;
                }
                return false;
            }
        }

        /// <summary>
        /// Files the is XML ext. as defined in FBI XML specifications.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Boolean</returns>
        public static bool FileIsXmlExt(string filePath)
        {
            var info = new FileInfo(filePath);
            // Compares case-insensitively against ".xml"; a null or invalid path throws from the
            // FileInfo constructor.
            return info.Extension.ToLower().Equals(XmlOutputExtension);
        }

        /// <summary>
        /// Files the or directory exists.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>Boolean</returns>
        public static bool FileOrDirectoryExists(string input)
        {
            //test if input is file

            if (File.Exists(input))
            {
                return true;
            }

            //test if input is directory
            if (Directory.Exists(input))
            {
                return true;
            }

            // Null, empty or malformed input returns false here rather than throwing.
            return false;
        }

        /// <summary>
        /// Files the path has extension.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="fileExt">The file ext.</param>
        /// <returns>Boolean</returns>
        public static bool FilePathHasExtension(string path, string fileExt)
        {
            try
            {
                // Comparison is case-sensitive and needs the leading dot, e.g. ".xml" does not
                // match ".XML".
                return Path.GetExtension(path) == fileExt;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the name of the file from path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>String</returns>
        public static string GetFileNameFromPath(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Gets the file path no duplicate indexed.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>String</returns>
        public static string GetFilePathNoDuplicateIndexed(string filePath)
        {
            // When the file exists, tries "name_(1).ext", "name_(2).ext" and so on until a free
            // name is found. There is no lock, so another writer can take the name before it is
            // used.
            if (File.Exists(filePath))
            {
                int idx = 0;
                string dir = Path.GetDirectoryName(filePath);
                string filename = Path.GetFileNameWithoutExtension(filePath);
                if (filename == null)
                {
                    return filePath;
                }
                string nameWithPath = dir == null ? filename : Path.Combine(dir, filename);
                string filenameExt = Path.GetExtension(filePath) ?? string.Empty;
                do
                {
                    filePath = string.Format("{0}_({1}){2}", nameWithPath, ++idx, filenameExt);
                } while (File.Exists(filePath));
            }
            return filePath;
        }

        /// <summary>
        /// Gets the filename no duplicate.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <param name="filename">The filename.</param>
        /// <returns>String</returns>
        public static string GetFilenameNoDuplicate(string directory, string filename)
        {
            // Compares names without extensions, so "a.txt" in the folder makes "a" a duplicate
            // whatever extension is added later. The comparison is case-sensitive.
            var xmlFiles = new DirectoryInfo(directory).GetFiles().Select(f => Path.GetFileNameWithoutExtension(f.Name)).ToList();
            while (xmlFiles.Contains(filename))
            {
                // Adds the suffix again each time, e.g. "a" becomes "a-Duplicate" and then
                // "a-Duplicate-Duplicate".
                filename = string.Format("{0}-Duplicate", filename);
            }
            return filename;
        }

        /// <summary>
        /// Gets the log all exception message.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>String</returns>
        public static string GetLogAllExceptionMessage(Exception e)
        {
            return GenerateOutputFromException(e);
        }

        /// <summary>
        /// Gets the system directory.
        /// </summary>
        /// <returns>String</returns>
        public static string GetSystemDirectory()
        {
            // This is the folder of this library's assembly, which may differ from the entry
            // application's folder.
            string codeBase = Assembly.GetExecutingAssembly().Location;
            return Path.GetDirectoryName(codeBase);
        }

        /// <summary>
        /// Gets the system directory.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <returns>String</returns>
        public static string GetSystemDirectory(Assembly assembly)
        {
            string codeBase = assembly.Location;
            return Path.GetDirectoryName(codeBase);
        }

        /// <summary>
        /// Determines whether [is directory and exists] [the specified dir path].
        /// </summary>
        /// <param name="dirPath">The dir path.</param>
        /// <returns>Boolean</returns>
        public static bool IsDirectoryAndExists(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                return false;
            }
            // The Directory.Exists check above already means a directory; this confirms it from
            // the attributes.
            FileAttributes attr = File.GetAttributes(dirPath);
            return (attr & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// Determines whether [is full path with drive letter] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>Boolean</returns>
        public static bool IsFullPathWithDriveLetter(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !Path.IsPathRooted(path))
            {
                return false;
            }

            string pathRoot = Path.GetPathRoot(path);
            char dirSepChar = Path.DirectorySeparatorChar;

            // Any root other than a lone separator counts, so UNC roots such as "\\server\share"
            // also return true.
            return pathRoot.Equals(dirSepChar.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal) == false;
        }

        /// <summary>
        /// Determines whether the specified path is valid directory path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>Boolean</returns>
        public static bool IsValidDirectoryPath(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }
                // GetFullPath resolves relative paths against the current directory and throws on
                // bad characters, which the catch turns into false.
                string path1 = Path.GetFullPath(path);
                if (string.IsNullOrEmpty(path1))
                {
                    return false;
                }
                if (SystemInfo.OsIsWindows())
                {
                    if (SystemInfo.PathContainsReservedDOSNames(path1))
                    {
                        return false;
                    }
                }
                string directoryName = Path.GetDirectoryName(path1);
                string extension = Path.GetExtension(path1);
                // A directory name that has an extension, like "out.d", is rejected, and so is a
                // bare root. GetDirectoryName returns null for a root, which is not equal to an
                // empty string, so a root gets through here only if it has no extension.
                return directoryName != string.Empty && string.IsNullOrEmpty(extension);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether the specified path is valid file path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="fileExtension">The file extension.</param>
        /// <returns>Boolean</returns>
        public static bool IsValidFilePath(string path, string fileExtension = null)
        {
            try
            {
                // Rejects paths made only of dots, such as "." or "..", which name directories.
                if (string.IsNullOrEmpty(path) || path.ToList().All(ch => ch == '.'))
                {
                    return false;
                }
                string fileName = Path.GetFileName(path);
                if (string.IsNullOrEmpty(fileName))
                {
                    return false;
                }
                // Only a path that has a file-name part reaches here; GetFullPath throws on
                // invalid characters, which is caught below.
                string norm_path = Path.GetFullPath(path);
                if (string.IsNullOrEmpty(norm_path))
                {
                    return false;
                }
                if (SystemInfo.OsIsWindows())
                {
                    if (SystemInfo.PathContainsReservedDOSNames(norm_path))
                    {
                        return false;
                    }
                }
                // if fileExtension was specified, the file name must have that extension.
                return (fileExtension == null || Path.GetExtension(fileName) == fileExtension);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether [is valid path] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>Boolean</returns>
        public static bool IsValidPath(string path)
        {
            try
            {
                // Only checks that the path can be resolved; it does not check that anything
                // exists.
                Path.GetFullPath(path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="openErrorLog">if set to <c>true</c> [open error log].</param>
        public static void Log(string message, string filePath, bool openErrorLog = false)
        {
            // A bad path means the log entry is dropped without any notice.
            if (!IsValidFilePath(filePath))
            {
                return;
            }
            DateTime now = DateTime.Now;
            var sb = new StringBuilder();
            sb.AppendLine(StringMarkup.SectionBreak);
            ApplicationNameAndVersion(sb, "_");
            sb.AppendLine(string.Format("Error Report Timestamp {0}", now.ToString(TimeStampFormat)));
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine("Logged Exception:");
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine(message);
            sb.AppendLine(StringMarkup.SectionBreak);
            sb.AppendLine(string.Empty);
            // Appends, so repeated errors build up in one file.
            Write(filePath, sb.ToString(), true);
            if (openErrorLog)
            {
                Process.Start(filePath);
            }
        }

        /// <summary>
        /// Logs the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="openErrorLog">if set to <c>true</c> [open error log].</param>
        /// <param name="outputLocation">The output location.</param>
        /// <returns>String</returns>
        public static string Log(string message, bool openErrorLog = false, string outputLocation = null)
        {
            // Falls back to the user's Documents folder when no existing folder is given, and the
            // log is named after the entry assembly.
            outputLocation = IsDirectoryAndExists(outputLocation) ? outputLocation
                : IsDirectoryAndExists(ConfiguredLogDirectory) ? ConfiguredLogDirectory
                : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string dllName = ApplicationAssembly.GetName().Name;
            string filename = string.Format("{0}_ErrorLog{1}", dllName, LogFileOutputExtension);
            string filePath = CombinePaths(outputLocation, filename);
            Log(message, filePath, openErrorLog);
            return filePath;
        }

        /// <summary>
        /// Logs all exception message.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="openErrorLog">if set to <c>true</c> [open error log].</param>
        /// <param name="outputLocation">The output location.</param>
        /// <returns>String</returns>
        public static string LogAllExceptionMessage(Exception e, bool openErrorLog = false, string outputLocation = null)
        {
            return Log(GenerateOutputFromException(e), openErrorLog, outputLocation);
        }

        /// <summary>
        /// Normalize the path separators
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>System.String.</returns>
        public static string NormalizePathSeparators(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace(Slash, Path.DirectorySeparatorChar);
            path = path.Replace(BackSlash, Path.DirectorySeparatorChar);
            return path;
        }

        /// <summary>
        /// Opens the file dialog.
        /// </summary>
        /// <param name="multiselect">if set to <c>true</c> [multiselect].</param>
        /// <param name="defaultExt">The default ext.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>OpenFileDialog</returns>
        public static OpenFileDialog OpenFileDialog(bool multiselect, string defaultExt, string filter)
        {
            var dialog = new OpenFileDialog
            {
                RestoreDirectory = false,
                Multiselect = multiselect,
                DefaultExt = defaultExt,
                Filter = filter
            };
            return dialog;
        }

        /// <summary>
        /// Opens the folder dialog.
        /// </summary>
        /// <returns>FolderBrowserDialog</returns>
        public static FolderBrowserDialog OpenFolderDialog()
        {
            return new FolderBrowserDialog();
        }

        /// <summary>
        /// Opens the output folder if possible.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="minimized">if set to <c>true</c> [minimized].</param>
        public static void OpenOutputFolderIfPossible(string path, bool minimized)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            // Starting a folder path opens it in the shell's file browser.
            var process = new Process { StartInfo = { FileName = path } };
            if (minimized)
            {
                process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            }
            process.Start();
        }

        /// <summary>
        /// Reads the specified file path.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>System.Byte[].</returns>
        public static byte[] Read(string filePath)
        {
            FileStream fs = null;
            byte[] b;
            try
            {
                if (!File.Exists(filePath))
                {
                    // Missing file gives null, while a read failure gives an empty array, so
                    // callers can tell the two apart.
                    return null;
                }
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // The cast limits files to int.MaxValue bytes; the loop keeps reading because one
                // Read call can return fewer bytes than asked for.
                int count = (int)fs.Length;
                b = new byte[count];
                int bytesRead;
                int totalreadbytesCount = 0;
                while ((bytesRead = fs.Read(b, totalreadbytesCount, count - totalreadbytesCount)) > 0)
                {
                    totalreadbytesCount += bytesRead;
                }
            }
            catch (UnauthorizedAccessException exception)
            {
                ReportUnauthorizedAccess(filePath, exception);
                return new byte[0];
            }
            catch (Exception)
            {
                return new byte[0];
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Reads the text file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>String</returns>
        public static string ReadTextFile(string path)
        {
            // Missing file gives an empty string; read errors are not caught here.
            return !File.Exists(path) ? string.Empty : File.ReadAllText(path);
        }

        /// <summary>
        /// Reads the text file as lines.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>List&lt;String&gt;</returns>
        public static List<string> ReadTextFileAsLines(string path)
        {
            try
            {
                var list = new List<string>();
                if (!File.Exists(path))
                {
                    return list;
                }
                list.AddRange(File.ReadLines(path));
                return list;
            }
            catch (UnauthorizedAccessException exception)
            {
                ReportUnauthorizedAccess(path, exception);
                return new List<string>();
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Saves the file dialog.
        /// </summary>
        /// <param name="defaultExt">The default ext.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>SaveFileDialog</returns>
        public static SaveFileDialog SaveFileDialog(string defaultExt, string filter)
        {
            var dialog = new SaveFileDialog
            {
                DefaultExt = defaultExt,
                Filter = filter,
                AddExtension = true
            };
            return dialog;
        }

        /// <summary>
        /// Initialize the xml serializer.
        /// </summary>
        /// <param name="output">The classless output.</param>
        /// <param name="extra">The extra types to include in the serialization.</param>
        /// <param name="ns">The namespace.</param>
        /// <returns>XmlSerializer.</returns>
        public static XmlSerializer SetupXmlSerializer(object output, Type[] extra = null, string ns = null)
        {
            XmlSerializer serializer;
            try
            {
                if (extra == null)
                {
                    // Passing extra types together with a namespace needs the longer constructor,
                    // with empty overrides and a default root.
                    serializer = ns == null ? new XmlSerializer(output.GetType()) : new XmlSerializer(output.GetType(), ns);
                }
                else
                {
                    serializer = ns == null
                        ? new XmlSerializer(output.GetType(), extra)
                        : new XmlSerializer(output.GetType(), new XmlAttributeOverrides(), extra, new XmlRootAttribute(), ns);
                }
            }
            catch (Exception e)
            {
                // Failure is logged to the default error log, and null is returned, so callers
                // must check before serializing.
                Log(GenerateOutputFromException(e));
                return null;
            }
            return serializer;
        }

        /// <summary>
        /// Strip the directory and file, then return the path until containing directory.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>String</returns>
        public static string StripDirectoryAndFile(string input)
        {
            if (!File.Exists(input))
            {
                return string.Empty;
            }

            string fullPath = Path.GetFullPath(input);

            string pathRoot = Path.GetPathRoot(fullPath);
            if (pathRoot == null)
            {
                return string.Empty;
            }

            // Everything from the root onward is removed, leaving the folder chain without the
            // drive, e.g. "C:\a\b\f.txt" gives "a\b".
            int rootIndex = fullPath.IndexOf(pathRoot, StringComparison.CurrentCulture);
            string nameWithoutFilePart = Path.GetDirectoryName(fullPath);
            return nameWithoutFilePart != null ? nameWithoutFilePart.Substring(rootIndex + pathRoot.Length) : string.Empty;
        }

        /// <summary>
        /// Outputs the results of the specified output.
        /// </summary>
        /// <param name="testFilePath">The test file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="timeStamp">The time stamp.</param>
        /// <param name="output">The output.</param>
        /// <returns>String</returns>
        public static string TextOutput(string testFilePath, string outputPath, string timeStamp, string output)
        {
            string filePath = string.Empty;
            try
            {
                string filename = GetFileNameFromPath(testFilePath);
                // Layout is outputPath\timeStamp\Text Output\file.txt.
                string directory = CombinePaths(outputPath, timeStamp, TextOutputFolder);
                Directory.CreateDirectory(directory);
                // The duplicate check uses names without extensions, and .txt is added afterwards.
                filename = GetFilenameNoDuplicate(directory, filename);
                filePath = CombinePaths(directory, filename);
                filePath += TextOutputExtension;
                Write(filePath, output);
            }
            catch (Exception e)
            {
                Log(GenerateOutputFromException(e));
            }
            return filePath;
        }

        /// <summary>
        /// Write a byte array to a file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="data">The data.</param>
        /// <returns>Boolean</returns>
        public static bool Write(string path, byte[] data)
        {
            try
            {
                // FileMode.Create overwrites an existing file. If Write throws, the stream is not
                // closed.
                var fs = new FileStream(path, FileMode.Create);
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            }
            catch (UnauthorizedAccessException exception)
            {
                ReportUnauthorizedAccess(path, exception);
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="data">The data.</param>
        /// <param name="append">if set to <c>true</c> [append].</param>
        /// <returns>Boolean</returns>
        public static bool Write(string path, string data, bool append = false)
        {
            try
            {
                // If Write throws, the writer is not closed and the file can stay locked until it
                // is collected.
                var sw = new StreamWriter(path, append);
                sw.Write(data);
                sw.Flush();
                sw.Close();
            }
            catch (UnauthorizedAccessException exception)
            {
                ReportUnauthorizedAccess(path, exception);
                return false;
            }
            catch (Exception e)
            {
                // Other errors show a UI alert, so calling this from a background thread shows a
                // dialog from that thread.
                UI.AlertUser("Error Writing File",
                    string.Format("There was an error writing to the file \"{0}\". {1}{2}", path, Environment.NewLine, e.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports the unauthorized access.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="ex">The ex.</param>
        public static void ReportUnauthorizedAccess(string path, UnauthorizedAccessException ex)
        {
            UI.AlertUser("Unauthorized File Access",
                string.Format("Cannot access specified file \"{0}\". {1}{2}", path, Environment.NewLine, ex.Message));
        }

        /// <summary>
        /// Outputs the results of the specified output.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <param name="testFilePath">The test file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="output">The output.</param>
        /// <returns>String</returns>
        public static string XmlOutput(XmlSerializer serializer, string testFilePath, string outputPath, object output)
        {
            try
            {
                string filename = GetFileNameFromPath(testFilePath);
                // Keeps the test file's extension, e.g. "a.eft" becomes "a.eft.xml", and numbers
                // it when the name is taken.
                string filenameWithPath = GetFilePathNoDuplicateIndexed(CombinePaths(outputPath, filename + XmlOutputExtension));
                var file = new StreamWriter(filenameWithPath);
                // A null serializer, such as a failed SetupXmlSerializer result, throws here and
                // is reported through the general catch.
                serializer.Serialize(file, output);
                file.Flush();
                file.Close();
                return filenameWithPath;
            }
            catch (UnauthorizedAccessException exception)
            {
                // Alerts name the test file, not the output path that failed.
                ReportUnauthorizedAccess(testFilePath, exception);
                return string.Empty;
            }
            catch (Exception e)
            {
                ReportFileAccessError(testFilePath, e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Serializes output (with the extra types) to outputPath\&lt;test file name&gt;.xml.
        /// </summary>
        /// <returns>The file written, or an empty string on failure.</returns>
        public static string XmlOutput(string testFilePath, string outputPath, object output, Type[] extra)
        {
            return XmlOutput(SetupXmlSerializer(output, extra), testFilePath, outputPath, output);
        }

        /// <summary>
        /// Serializes output (with the extra types) to outputPath\timeStamp\XML Output\&lt;test file name&gt;.xml.
        /// </summary>
        /// <returns>The file written, or an empty string on failure.</returns>
        public static string XmlOutput(string testFilePath, string outputPath, string timeStamp, object output, Type[] extra)
        {
            return XmlOutput(SetupXmlSerializer(output, extra), testFilePath, outputPath, timeStamp, output);
        }

        /// <summary>
        /// Writes converted text to outputPath\timeStamp\&lt;prefix&gt;&lt;test file name&gt;, numbered
        /// when the name is taken.
        /// </summary>
        /// <returns>The file written, or null on failure.</returns>
        public static string ConvertOutput(string testFilePath, string outputPath, string timeStamp, string output, string prefix = "")
        {
            try
            {
                string directory = CombinePaths(outputPath, timeStamp);
                Directory.CreateDirectory(directory);
                string filePath = GetFilePathNoDuplicateIndexed(CombinePaths(directory, prefix + GetFileNameFromPath(testFilePath)));
                return Write(filePath, output) ? filePath : null;
            }
            catch (Exception e)
            {
                Log(GenerateOutputFromException(e));
                return null;
            }
        }

        /// <summary>
        /// Reports the file access error.
        /// </summary>
        /// <param name="testFilePath">The test file path.</param>
        /// <param name="e">The e.</param>
        public static void ReportFileAccessError(string testFilePath, Exception e)
        {
            UI.AlertUser("Error Accessing File",
                string.Format("There was an error accessing the file \"{0}\". {1}{2}", testFilePath, Environment.NewLine, e.Message));
        }

        /// <summary>
        /// Outputs the results of the specified output.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <param name="testFilePath">The test file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="timeStamp">The time stamp.</param>
        /// <param name="output">The output.</param>
        /// <returns>String</returns>
        public static string XmlOutput(XmlSerializer serializer, string testFilePath, string outputPath, string timeStamp, object output)
        {
            try
            {
                string directory = CombinePaths(outputPath, timeStamp, XmlOutputFolder);
                Directory.CreateDirectory(directory);
                return XmlOutput(serializer, testFilePath, directory, output);
            }
            catch (Exception e)
            {
                Log(GenerateOutputFromException(e));
                return string.Empty;
            }
        }

        /// <summary>
        /// Outputs the results of the specified output.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <param name="testFilePath">The test file path.</param>
        /// <param name="outputPath">The output path.</param>
        /// <param name="subdir">The subdir.</param>
        /// <param name="output">The output.</param>
        /// <param name="xmlOutputFolderName">Name of the XML output folder.</param>
        /// <returns>System.String.</returns>
        public static string XmlOutputNoTimeStamp(XmlSerializer serializer, string testFilePath, string outputPath, string subdir,
            object output, string xmlOutputFolderName = null)
        {
            try
            {
                // Order differs from the timestamped overload: outputPath\folder\subdir.
                string directory = CombinePaths(outputPath, xmlOutputFolderName ?? XmlOutputFolder, subdir);
                Directory.CreateDirectory(directory);
                return XmlOutput(serializer, testFilePath, directory, output);
            }
            catch (Exception e)
            {
                Log(GenerateOutputFromException(e));
                return string.Empty;
            }
        }

        /// <summary>
        /// Generates the output from exception.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>String</returns>
        private static string GenerateOutputFromException(Exception e)
        {
            var sb = new StringBuilder();
            sb.AppendLine(TimeStampUtcWithLocalTime);
            sb.AppendLine();
            sb.AppendLine(e.ToString());
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine("Exception Message:");
            sb.AppendLine(e.Message);
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine("Stack Trace:");
            sb.AppendLine(e.StackTrace);
            sb.AppendLine(StringMarkup.SoftBreak);
            // Only the messages of inner exceptions are listed; their stack traces already appear
            // in e.ToString() above.
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
                sb.AppendLine("Inner Exception:");
                sb.AppendLine(inner.Message);
                sb.AppendLine(StringMarkup.SoftBreak);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Enum TypeOfInput
        /// </summary>
        public enum TypeOfInput
        {
            /// <summary>
            /// The unknown
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// The file
            /// </summary>
            File = 1,

            /// <summary>
            /// The directory
            /// </summary>
            Directory = 2
        }
    }
}
