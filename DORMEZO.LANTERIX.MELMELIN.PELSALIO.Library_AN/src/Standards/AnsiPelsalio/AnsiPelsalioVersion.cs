/*
 * Holds a standard version code, both whole and split into a two-character major part and the
 * remaining minor part, together with the transaction format it applies to. It maps that pair to
 * one of a fixed list of edition descriptions. The byte and full-string constructors set the whole
 * code and then split it, while the third constructor takes the two parts and joins them.
 * GetStandardInfo needs both parts non-empty and returns the first edition whose codes match
 * exactly and whose target formats include the stored format.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio
{
    using System;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
    public class AnsiPelsalioVersion
    {
        /// <summary>
        /// Order matters because lookup takes the first match; the 2007 and 2008 entries share the
        /// code "0400" and differ only by target format.
        /// </summary>
        private readonly IAnsiPelsalioStandardInfo[] _validStandardVersions = new IAnsiPelsalioStandardInfo[]
            {
                new AnsiNbsStandardInfo1986(),
                new AnsiPelsalioStandardInfo1993(),
                new AnsiPelsalioStandardInfo1997(),
                new AnsiPelsalioStandardInfo2000(),
                new AnsiPelsalioStandardInfo2007(),
                new AnsiPelsalioStandardInfo2008(),
                new AnsiPelsalioStandardInfo2011(),
                new AnsiPelsalioStandardInfo2013(),
                new AnsiPelsalioStandardInfo2015(),
            };
        public AnsiPelsalioVersion(byte[] asciiVersionBytes, CharacterEncoding.eCharacterEncoding charEncoding = CharacterEncoding.eCharacterEncoding.ASCII, eStandardTargetFormat format = eStandardTargetFormat.Traditional)
        {
            string strVal;
            var valConv = new ValueEncoder();
            // The bytes are decoded by ValueEncoder with the given encoding, and the resulting
            // text is treated as the full code.
            valConv.EncodedBytesToString(asciiVersionBytes, charEncoding, out strVal);
            this.VersionFull = strVal;
            this.FormatOfTransaction = format;
            // Must follow the assignment of VersionFull, because the split reads it.
            this.SetMajorMinor();
        }

        public AnsiPelsalioVersion(string fullVersionString, eStandardTargetFormat format = eStandardTargetFormat.Traditional)
        {
            this.VersionFull = fullVersionString;
            this.FormatOfTransaction = format;
            this.SetMajorMinor();
        }

        public AnsiPelsalioVersion(string versionStringMajor, string versionStringMinor, eStandardTargetFormat format = eStandardTargetFormat.Traditional)
        {
            this.VersionMajor = versionStringMajor ?? string.Empty;
            this.VersionMinor = versionStringMinor ?? string.Empty;
            // The parts are joined without being re-split, so "05" and "02" give "0502", but "5"
            // and "02" give "502" with major "5", which matches no edition.
            this.VersionFull = $"{this.VersionMajor}{this.VersionMinor}";
            this.FormatOfTransaction = format;
        }


        private string _versionFull;
        private string _versionMajor;
        private string _versionMinor;
        private eStandardTargetFormat _formatOfTransaction;


        public string VersionFull
        {
            get { return this._versionFull; }
            protected set { this._versionFull = value; }
        }

        public string VersionMajor
        {
            get { return this._versionMajor; }
            protected set { this._versionMajor = value; }
        }

        public string VersionMinor
        {
            get { return this._versionMinor; }
            protected set { this._versionMinor = value; }
        }

        protected eStandardTargetFormat FormatOfTransaction
        {
            get { return this._formatOfTransaction; }
            set { this._formatOfTransaction = value; }
        }


        public IAnsiPelsalioStandardInfo GetStandardInfo()
        {
            // A code of two characters or fewer leaves the minor part unset, so "05" alone yields
            // null here.
            if (string.IsNullOrEmpty(this.VersionMajor) || string.IsNullOrEmpty(this.VersionMinor))
            {
                return (null);
            }
            // Returns null when no edition matches, for example "0300" with the Xml format,
            // because no listed entry pairs that code with Xml.
            return (this._validStandardVersions.FirstOrDefault(v => v.VersionMajor == this.VersionMajor && v.VersionMinor == this.VersionMinor && v.TargetFormat.Contains(this.FormatOfTransaction)));
        }


        protected void SetMajorMinor()
        {
            if (string.IsNullOrEmpty(this.VersionFull))
            {
                return;
            }
            // For example, "0502" gives major "05" and minor "02", and "050201" gives minor
            // "0201"; a one-character code such as "5" sets neither part.
            if (this.VersionFull.Length >= 2)
            {
                this.VersionMajor = this.VersionFull.Substring(0, 2);
            }
            if (this.VersionFull.Length > 2)
            {
                this.VersionMinor = this.VersionFull.Substring(2, (this.VersionFull.Length - 2));
            }
        }

    }
}
