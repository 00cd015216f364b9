/*
 * Holds a namespace's prefix, URI and version, and exposes shared static instances for the record
 * formats the library handles. The statics have public setters, so reassigning one changes what
 * every later caller in the process sees. Version strings are stored exactly as given and are
 * never parsed here.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

public class Xml_Namespace
{
    public Xml_Namespace() { }

    /// <summary>
    /// If version is omitted it becomes an empty string rather than null, so Version is non-null
    /// for anything built through this constructor.
    /// </summary>
    public Xml_Namespace(string prefix, string uri, string version = "")
    {
        Prefix = prefix;
        Uri = uri;
        Version = version;
    }

    // Namespace Data
    public string Prefix { get; set; }   // Format should be "prefix"
    public string Uri { get; set; }      // Format should be "urn:uri"
    public string Version { get; set; }  // Format should be "#.##.#" or "#.##" or "#"

    // Common Namespaces
    public static string SchemaLocationPrefix { get; set; } = "schemaLocation";
    /// <summary>
    /// These two statics are plain attribute names, not namespaces. They are used alongside the
    /// namespace instances below.
    /// </summary>
    public static string VersionName { get; set; } = "SchemaVersion";
    public static Xml_Namespace Common { get; set; } = new("cmn", "http://standards.iso.org/iso-iec/19794/-1/ed-2/amd/2", "");
    public static Xml_Namespace XmlSchemaInstance { get; set; } = new("xsi", "http://www.w3.org/2001/XMLSchema-instance", "");

    // ANSI/NIST-ITL NIEM Namespaces
    public static Xml_Namespace Biom { get; set; } = new("biom", "http://niem.gov/niem/biometrics/1.0", "");
    public static Xml_Namespace Nc { get; set; } = new("nc", "http://niem.gov/niem/niem-core/2.0", "");
    public static Xml_Namespace Melmelin { get; set; } = new("melmelin", "http://biometrics.pelsalio.dormezo/standard/2011", "");

    // CODIS Namespaces
    public static Xml_Namespace CMF_3_3_R11 { get; set; } = new(string.Empty, "urn:CODISImportFile-schema", string.Empty);

    public static Xml_Namespace FingerMinutiaRecord { get; set; } = new("fmr", "http://standards.iso.org/iso-iec/19794/-2/ed-2/amd/2", "-9831.825094196054907");
    public static Xml_Namespace FaceImageRecord { get; set; } = new("fac", "http://standards.iso.org/iso-iec/19794/-5/ed-2/amd/2", "9759.034905803945093");
    public static Xml_Namespace FingerImageRecord { get; set; }= new("fir", "http://standards.iso.org/iso-iec/19794/-4/ed-2/amd/2", "9759.034905803945093");
    public static Xml_Namespace IrisImageRecord { get; set; } = new("fir", "http://standards.iso.org/iso-iec/19794/-6/ed-2/amd/2", "9759.034905803945093");

    // DNARecord Namespaces
    public static Xml_Namespace DNADataRecord_ed2 { get; set; } = new(string.Empty, "http://standards.iso.org/iso-iec/19794/-14/ed-2", string.Empty);
    /// <summary>
    /// Read-only alias that reads DNADataRecord_ed2 on every access, so reassigning
    /// DNADataRecord_ed2 also changes what this property returns.
    /// </summary>
    public static Xml_Namespace DNADataRecord => DNADataRecord_ed2;
    /// <summary>
    /// Edition 3 is reachable only through this property directly, because the DNADataRecord alias
    /// always resolves to edition 2.
    /// </summary>
    public static Xml_Namespace DNADataRecord_ed3 { get; set; } = new(string.Empty, "http://standards.iso.org/iso-iec/19794/-14/ed-3", string.Empty);
}
