using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common
{
    /// <summary>
    /// Holds the permitted-code tables and the helpers that check a submitted value against them.
    /// Each table is stored twice: as its raw data list and as a Table object wrapping that list
    /// with its kind and number.
    /// </summary>
    public static class Tables
    {
        public static List<string> Table5Data;

        public static Table<string> Table5;

        public static List<string> Table6Data;

        public static Table<string> Table6;

        public static List<uint> Table8Data;

        public static Table<uint> Table8;

        public static List<string> Table9Data;

        public static Table<string> Table9;

        public static List<uint> Table10Data;

        public static Table<uint> Table10;

        public static List<string> Table15Data;

        public static Table<string> Table15;

        public static List<string> Table16Data;

        public static Table<string> Table16;

        public static List<string> Table17Data;

        public static Table<string> Table17;

        public static List<string> Table18Data;

        public static Table<string> Table18;

        public static List<string> Table19Data;

        public static Table<string> Table19;

        public static List<string> Table20Data;

        public static Table<string> Table20;

        public static List<string> Table58Data;

        public static Table<string> Table58;

        public static List<string> Table59Data;

        public static Table<string> Table59;

        public static List<string> Table60Data;

        public static Table<string> Table60;

        public static List<string> Table61Data;

        public static Table<string> Table61;

        public static List<string> Table62Data;

        public static Table<string> Table62;

        public static List<string> Table63Data;

        public static Table<string> Table63;

        public static List<string> Table65Data;

        public static Table<string> Table65;

        public static List<uint> Table66Data;

        public static Table<uint> Table66;

        public static List<string> Table68Data;

        public static Table<string> Table68;

        public static List<string> Table69Data;

        public static Table<string> Table69;

        public static List<string> Table76Data;

        public static Table<string> Table76;

        public static List<string> Table77Data;

        public static Table<string> Table77;

        public static List<string> Figure13Data;

        public static Table<string> Figure13;

        public static List<string> Figure14Data;

        public static Table<string> Figure14;

        public static List<string> RalsaviaValues2011;

        public static List<string> RalsaviaValues2007Unique;

        /// <summary>
        /// The Table 67 subclass lists are fixed at initialisation and declared read-only, so the
        /// field cannot be reassigned, though the list contents themselves can still be changed by
        /// callers.
        /// </summary>
        public static readonly List<string> Table67HumanSubClassCodes = new List<string>()
        {
            "MFACE",
            "FFACE",
            "ABFACE",
            "MBODY",
            "FBODY",
            "ABBODY",
            "ROLES",
            "SPORT",
            "MBPART",
            "FBPART",
            "ABBPART",
            "MHUMAN",
            "SKULL"
        };

        public static readonly List<string> Table67AnimalSubClassCodes = new List<string>()
        {
            "CAT",
            "DOG",
            "DOMESTIC",
            "VICIOUS",
            "HORSE",
            "WILD",
            "SNAKE",
            "DRAGON",
            "BIRD",
            "INSECT",
            "ABSTRACT",
            "PARTS",
            "MANIMAL"
        };

        public static readonly List<string> Table67PlantSubClassCodes = new List<string>()
        {
            "NARCOTICS",
            "REDFL",
            "BLUEFL",
            "YELFL",
            "DRAW",
            "ROSE",
            "TULIP",
            "LILY",
            "MPLANT"
        };

        public static readonly List<string> Table67FlagSubClassCodes = new List<string>()
        {
            "USA",
            "STATE",
            "NAZI",
            "CONFED",
            "BRIT",
            "MFLAG"
        };

        /// <summary>
        /// "SPORT" also appears in the human subclass list, so a subclass code alone does not
        /// identify which class it came from.
        /// </summary>
        public static readonly List<string> Table67ObjectSubClassCodes = new List<string>()
        {
            "FIRE",
            "WEAP",
            "PLANE",
            "VESSEL",
            "TRAIN",
            "VEHICLE",
            "MYTH",
            "SPORT",
            "NATURE",
            "MOBJECTS"
        };

        public static readonly List<string> Table67AbstractSubClassCodes = new List<string>()
        {
            "FIGURE",
            "SLEEVE",
            "BRACE",
            "ANKLET",
            "NECKLC",
            "SHIRT",
            "BODBND",
            "HEDBND",
            "MABSTRACT"
        };

        public static readonly List<string> Table67SymbolSubClassCodes = new List<string>()
        {
            "NATION",
            "POLITIC",
            "MILITARY",
            "FRATERNAL",
            "PROFESS",
            "GANG",
            "MSYMBOLS"
        };

        public static readonly List<string> Table67OtherSubClassCodes = new List<string>()
        {
            "WORDING",
            "FREEFRM",
            "MISC"
        };

        /// <summary>
        /// Checks one submitted value against one permitted-code table and wraps the outcome as a
        /// pass or fail result. The table must be non-null and carry its data; an empty table makes
        /// every value fail.
        /// </summary>
        public static Result ValueInTable<T>(Table<T> theTable, T value, string testName, string message = "")
        {
            // The lookup is a linear scan over the data list, so a check costs time in proportion
            // to the table size; for Table 66, which holds more than nine hundred entries, a
            // failing value is compared against every one of them.
            var valueInTable = theTable.tableData.Contains(value);
            // A value passes only when it equals one entry of the table exactly, by the default
            // equality of T: string matches are case- and space-sensitive, so "smile" or "SMILE "
            // fail against Table 62, and no trimming or case folding is applied here. The result
            // is always raised at the user level, and the message is passed through unchanged
            // whether the check passes or fails.
            return new Result(eLevel.L2, testName,  !valueInTable ? eResult.Error : eResult.Ok, message);
        }

        /// <summary>
        /// Converts the table kind to the word used when naming it. Any value other than Figure,
        /// including an undefined enumeration value, yields "Table".
        /// </summary>
        public static string TableTypeToString(TableType tType)
        {
            switch (tType)
            {
                case TableType.Table:
                    return "Table";
                case TableType.Figure:
                    return "Figure";
                default:
                    return "Table";
            }
        }

        /// <summary>
        /// All tables are filled once, the first time any member of this class is touched. Each
        /// data list must be assigned before the table built from it, because the table is handed
        /// that list; anything that later alters a data list alters what its table accepts, since
        /// the same list object is shared.
        /// </summary>
        static Tables()
        {
            Table5Data = new List<string>() { "CONTROLLED", "ASSISTED", "OBSERVED", "UNATTENDED", "UNKNOWN" };

            Table5 = new Table<string>(TableType.Table, 5, Table5Data);

            Table6Data = new List<string>() { "AIRY", "AUST", "BES", "BESN", "CLK66", "CLK80", "EVER", "FIS60", "FIS68", "GRS67", "HELM", "HOUG", "INT", "KRAS", "AIRYM", "EVERM", "FIS60M", "SA69", "WGS60", "WGS66", "WGS72", "WGS84" };

            Table6 = new Table<string>(TableType.Table, 6, Table6Data);

            // The codes are not in ascending order, and there is a gap between 38 and 40 and after
            // 50. Membership does not depend on order, so new codes may be appended anywhere, but
            // a duplicate would only lengthen the scan.
            Table8Data = new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 81, 82, 83, 84, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50 };

            Table8 = new Table<uint>(TableType.Table, 8, Table8Data);

            Table9Data = new List<string>() { "EJI", "TIP", "FV1", "FV2", "FV3", "FV4", "NA", "PRX", "DST", "MED" };

            Table9 = new Table<string>(TableType.Table, 9, Table9Data);

            // Permitted codes here are sparse; values between listed ones, such as 2 or 16, fail.
            Table10Data = new List<uint>() { 0, 1, 10, 11, 12, 13, 14, 15, 20, 30, 32, 40, 42, 50, 51, 52 };

            Table10 = new Table<uint>(TableType.Table, 10, Table10Data);

            Table15Data = new List<string>() { "NONE", "WSQ20", "JPEGB", "JPEGL", "JP2", "JP2L", "PNG" };

            Table15 = new Table<string>(TableType.Table, 15, Table15Data);

            Table16Data = new List<string>() { "UNK", "GRAY", "RGB", "SRGB", "YCC", "SYCC" };

            Table16 = new Table<string>(TableType.Table, 16, Table16Data);

            Table17Data = new List<string>() { "BLK", "BLU", "BRO", "GRY", "GRN", "HAZ", "MAR", "MUL", "PNK", "XXX" };

            Table17 = new Table<string>(TableType.Table, 17, Table17Data);

            Table18Data = new List<string>() { "eyetop", "eyebottom", "upperliptop", "upperlipbottom", "lowerliptop", "lowerlipbottom", "rightnostril", "leftnostril", "lefteyebrow", "righteyebrow", "chin", "faceoutline" };

            Table18 = new Table<string>(TableType.Table, 18, Table18Data);

            Table19Data = new List<string>() { "C", "E", "P" };

            Table19 = new Table<string>(TableType.Table, 19, Table19Data);

            Table20Data = new List<string>() { "T", "I", "L", "S" };

            Table20 = new Table<string>(TableType.Table, 20, Table20Data);

            Table58Data = new List<string>() { "SCAR", "TATTOO", "FACE", "FRONTAL-C", "REAR-C", "FRONTAL-N", "REAR-N", "TORSO-BACK", "TORSO-FRONT", "CONDITION", "MISSING", "OTHER", "CHEST", "FEET", "HANDS-PALM", "HANDS-BACK", "GENITALS", "BUTTOCKS", "RIGHT LEG", "LEFT LEG", "RIGHT ARM", "LEFT ARM", "MARK" };

            Table58 = new Table<string>(TableType.Table, 58, Table58Data);

            Table59Data = new List<string>() { "S", "H", "F", "N", "X" };

            Table59 = new Table<string>(TableType.Table, 59, Table59Data);

            Table60Data = new List<string>() { "F", "R", "L", "A", "D" };

            Table60 = new Table<string>(TableType.Table, 60, Table60Data);

            // Entries are compared exactly as written here, including their spelling, so a
            // submitted value passes only if it matches these strings character for character.
            Table61Data = new List<string>() { "UNSPECIFIED", "UNKNOWN PHOTO", "DIGITAL CAMERA", "SCANNER", "UNKNOWN VIDEO", "ANALOG VIDEO", "DIGITAL VIDEO", "VENDOR", "TYPE20", "OTHER" };

            Table61 = new Table<string>(TableType.Table,61, Table61Data);

            Table62Data = new List<string>() { "UNKNOWN", "NEUTRAL", "SMILE", "MOUTH OPEN", "TEETH VISIBLE", "RAISED BROWS", "FROWNING", "EYES AWAY", "SQUINTING", "LEFT EYE PATCH", "RIGHT EYE PATCH", "CLEAR GLASSES", "DARK GLASSES", "HAT", "SCARF", "MOUSTACHE", "BEARD", "NO EAR", "BLINK", "DISTORTING CONDITION" };

            Table62 = new Table<string>(TableType.Table, 62, Table62Data);

            // Several codes also appear in Table 17, but each table is checked on its own, so a
            // value valid for one field is not thereby valid for the other.
            Table63Data = new List<string>() { "XXX", "BAL", "BLK", "BLN", "BRO", "GRY", "RED", "SDY", "WHI", "BLU", "GRN", "ONG", "PNK", "PLE", "STR" };

            Table63 = new Table<string>(TableType.Table, 63, Table63Data);

            // These codes are lower case, unlike most other tables, and matching is exact, so an
            // upper-case submission fails.
            Table65Data = new List<string>() { "v", "g", "op", "eu", "ft", "tr", "zy", "go", "sl", "pg", "gn", "cdl", "en", "ex", "p", "or", "ps", "pi", "os", "sci", "n", "se", "al", "prn", "sn", "sbal", "ac", "mf", "cph", "ls", "li", "ch", "sto", "sa", "sba", "pra", "pa", "obs", "obi", "po", "t" };

            Table65 = new Table<string>(TableType.Table, 65, Table65Data);

            // Table 66 is built from two ranges rather than typed out. Assuming the range helper
            // includes both ends, this gives 1 to 5 followed by 100 to 999, which is 5 + 900 = 905
            // values; a value such as 6 or 50 therefore fails while 100 passes.
            Table66Data = ListUtilities.GetListFromRange((uint)1, (uint)5).Concat(ListUtilities.GetListFromRange((uint)100, (uint)999)).ToList();

            Table66 = new Table<uint>(TableType.Table, 66, Table66Data);

            Table68Data = new List<string>() { "BLACK", "BROWN", "GRAY", "BLUE", "GREEN", "ORANGE", "PURPLE", "RED", "YELLOW", "WHITE", "MULTI", "OUTLINE" };

            Table68 = new Table<string>(TableType.Table, 68, Table68Data);

            Table69Data = new List<string>() { "AGE", "AXIS", "COLORSHIFT", "CONTRAST", "CROP", "DIST", "DOWNSAMPLE", "GRAY", "ILLUM", "IMGFUSE", "INTERPOLATE", "MULTCOMP", "MULTIVIEW", "POSE", "ROTATE", "SNIR", "SUPERRES", "WHITE" };

            Table69 = new Table<string>(TableType.Table, 69, Table69Data);

            Table76Data = new List<string>() { "NIR", "DEFINED", "VIS", "RED", "UNDEFINED" };

            Table76 = new Table<string>(TableType.Table, 76, Table76Data);

            Table77Data = new List<string>() { "MA", "UC" };

            Table77 = new Table<string>(TableType.Table, 77, Table77Data);

            // The figure entries are dotted strings, not numbers, so "3.10" and "3.1" are distinct
            // values and a value such as "3.70" fails.
            Figure13Data = new List<string>() { "3.7", "3.8", "3.11", "3.12", "9.1", "9.2", "9.3", "9.15", "12.1", "12.2", "12.3", "12.4" };

            Figure13 = new Table<string>(TableType.Figure, 13, Figure13Data);

            // Entries such as "3.7" and "9.1" appear in both figures; each figure is checked
            // separately.
            Figure14Data = new List<string>() { "2.1", "2.2", "2.3", "2.4", "2.5", "2.6", "2.7", "2.8", "2.9", "2.10", "2.11", "2.12", "2.13", "2.14", "3.1", "3.2", "3.3", "3.4", "3.5", "3.6", "3.7", "3.8", "3.9", "3.10", "3.11", "3.12", "3.13", "3.14", "4.1", "4.2", "4.3", "4.4", "4.5", "4.6", "5.1", "5.2", "5.3", "5.4", "6.1", "6.2", "6.3", "6.4", "7.1", "8.1", "8.2", "8.3", "8.4", "8.5", "8.6", "8.7", "8.8", "8.9", "8.10", "9.1", "9.2", "9.3", "9.4", "9.5", "9.6", "9.7", "9.8", "9.9", "9.10", "9.11", "9.12", "9.13", "9.14", "9.15", "10.1", "10.2", "10.3", "10.4", "10.5", "10.6", "10.7", "10.8", "10.9", "10.10", "11.1", "11.2", "11.3", "11.4", "11.5" };

            Figure14 = new Table<string>(TableType.Figure, 14, Figure14Data);

            // This list and the one below are plain lists, not tables, so ValueInTable cannot be
            // called on them directly. Several codes contain embedded single spaces that must
            // match exactly.
            RalsaviaValues2011 = new List<string>() { "ART ARM", "ART BRSTS", "ART ELBOW", "ART HIP", "ART KNEE", "ART L ARM", "ART L BRST", "ART L EAR", "ART L EYE", "ART L FT", "ART L HND", "ART L LEG", "ART LARYNX", "ART R ARM", "ART R BRST", "ART R EAR", "ART R EYE", "ART R FT", "ART R HND", "ART R LEG", "ART SHLD", "BALD", "BLIND", "BLND EYE", "BLND L EYE", "BLND R EYE", "BRA LR ARM", "BRA LR LEG", "BRAC ARM", "BRAC L ARM", "BRAC L LEG", "BRAC LEG", "BRAC R ARM", "BRAC R LEG", "BRAC TEETH", "BRACE BACK", "BRACE NECK", "CANE", "CARD PACEM", "CATA L EYE", "CATA R EYE", "CATARACT", "CAUL L EAR", "CAUL R EAR", "CL LIP", "CLEFT CHIN", "CLEFT PAL", "COLOST APP", "CON LENSES", "CRIP L ARM", "CRIP L FGR", "CRIP L FT", "CRIP L HND", "CRIP L LEG", "CRIP L TOE", "CRIP R ARM", "CRIP R FGR", "CRIP R FT", "CRIP R HND", "CRIP R LEG", "CRIP R TOE", "CROSSEYED", "CRUTCHES", "DA ALCOHOL", "DA AMPHETA", "DA BARBITU", "DA COCAINE", "DA GLUE", "DA HALLUCI", "DA MARIJUA", "DA NARCOTI", "DA OTHER", "DA PAINT", "DA RITALIN", "DA ROHYPNL", "DEAF", "DEAF EAR", "DEAF L EAR", "DEAF MUTE", "DEAF R EAR", "DENT LOW", "DENT UP", "DENT UP LO", "DEV SEPTUM", "DIMP CHIN", "DIMP L CHK", "DIMP R CHK", "DISC ABDOM", "DISC ANKL", "DISC ARM", "DISC BACK", "DISC BRST", "DISC BUTTK", "DISC CHEEK", "DISC CHEST", "DISC CHIN", "DISC EAR", "DISC EYE", "DISC FACE", "DISC FGR", "DISC FHD", "DISC FOOT", "DISC HEAD", "DISC HIP", "DISC KNEE", "DISC L ANK", "DISC L ARM", "DISC L BRS", "DISC L BUT", "DISC L CHK", "DISC L EAR", "DISC L EYE", "DISC L FGR", "DISC L FT", "DISC L HIP", "DISC L HND", "DISC L LEG", "DISC L LIP", "DISC L WRS", "DISC LEG", "DISC LIP", "DISC LKNEE", "DISC LSHLD", "DISC LTHGH", "DISC NECK", "DISC NOSE", "DISC PENIS", "DISC R ANK", "DISC R ARM", "DISC R BRS", "DISC R BUT", "DISC R CHK", "DISC R EAR", "DISC R EYE", "DISC R FGR", "DISC R FT", "DISC R HIP", "DISC R HND", "DISC R LEG", "DISC R WRS", "DISC RKNEE", "DISC RSHLD", "DISC RTHGH", "DISC SHLD", "DISC THGH", "DISC U LIP", "DISC WRIST", "EAR TUBES", "EXTR BRST", "EXTR C NIP", "EXTR C VRT", "EXTR CBRST", "EXTR L FGR", "EXTR L NIP", "EXTR L TOE", "EXTR L TTH", "EXTR L VRT", "EXTR LBRST", "EXTR NIP", "EXTR R FGR", "EXTR R NIP", "EXTR R TOE", "EXTR RBRST", "EXTR U TTH", "EXTR VRT", "FRC ANKL", "FRC ARM", "FRC BACK", "FRC CLAVIC", "FRC FGR", "FRC FOOT", "FRC HAND", "FRC JAW", "FRC KNEE", "FRC L ANKL", "FRC L FGR", "FRC L FOOT", "FRC L HAND", "FRC L KNEE", "FRC L RIB", "FRC L SHLD", "FRC L TOE", "FRC L WRST", "FRC LCLAVI", "FRC LEG", "FRC LL ARM", "FRC LL JAW", "FRC LL LEG", "FRC LPELVI", "FRC LR ARM", "FRC LR JAW", "FRC LR LEG", "FRC NECK", "FRC NOSE", "FRC PELVIS", "FRC R ANKL", "FRC R FGR", "FRC R FOOT", "FRC R HAND", "FRC R KNEE", "FRC R RIB", "FRC R SHLD", "FRC R TOE", "FRC R WRST", "FRC RCLAVI", "FRC RIBS", "FRC RPELVI", "FRC SHLD", "FRC SKULL", "FRC SPINE", "FRC STERN", "FRC TOE", "FRC UL ARM", "FRC UL JAW", "FRC UL LEG", "FRC UR ARM", "FRC UR JAW", "FRC UR LEG", "FRC WRIST", "FRECKLES", "GLASSES", "GLAUCOMA", "GOLD TOOTH", "HAIR IMPL", "HEAR AID", "HERMAPHR", "HFR ANKL", "HFR ARM", "HFR BACK", "HFR CLAVIC", "HFR FGR", "HFR FOOT", "HFR HAND", "HFR JAW", "HFR KNEE", "HFR L ANKL", "HFR L FGR", "HFR L FOOT", "HFR L HAND", "HFR L KNEE", "HFR L RIB", "HFR L SHLD", "HFR L TOE", "HFR L WRST", "HFR LCLAVI", "HFR LEG", "HFR LL ARM", "HFR LL JAW", "HFR LL LEG", "HFR LPELVI", "HFR LR ARM", "HFR LR JAW", "HFR LR LEG", "HFR NECK", "HFR NOSE", "HFR PELVIS", "HFR R ANKL", "HFR R FGR", "HFR R FOOT", "HFR R HAND", "HFR R KNEE", "HFR R RIB", "HFR R SHLD", "HFR R TOE", "HFR R WRST", "HFR RCLAVI", "HFR RIBS", "HFR RPELVI", "HFR SHLD", "HFR SKULL", "HFR SPINE", "HFR STERN", "HFR TOE", "HFR UL ARM", "HFR UL JAW", "HFR UL LEG", "HFR UR ARM", "HFR UR JAW", "HFR UR LEG", "HFR WRIST", "HUMPBACKED", "IMPL PENIS", "INTRA ROD", "IUD", "MC ACNE", "MC ADD", "MC ALCOHOL", "MC ALLERGY", "MC ALZHMRS", "MC ARTHRTS", "MC BEHAVIO", "MC BLOOD", "MC CANCER", "MC DIABTIC", "MC DOWNSYN", "MC DRUGAB", "MC EATDIS", "MC HEART", "MC KIDNEY", "MC LIVER", "MC NERVOUS", "MC NRLGCAL", "MC OTHER", "MC PARPLGC", "MC PASTPRE", "MC PLMNARY", "MC PREGNAN", "MC QUADPLG", "MC SKIN", "MC THYROID", "MC TOURETE", "MIS", "MISS ADND", "MISS APPNX", "MISS BRSTS", "MISS C VRT", "MISS GALL", "MISS INTES", "MISS L ARM", "MISS L EAR", "MISS L EYE", "MISS L FGR", "MISS L FJT", "MISS L FT", "MISS L HND", "MISS L KID", "MISS L LEG", "MISS L TES", "MISS L TOE", "MISS L VRT", "MISS LBRST", "MISS LLARM", "MISS LLLEG", "MISS LLUNG", "MISS LOVAR", "MISS LRARM", "MISS LRLEG", "MISS LRYNX", "MISS NOSE", "MISS OVARS", "MISS PANCR", "MISS PENIS", "MISS PROST", "MISS R ARM", "MISS R EAR", "MISS R EYE", "MISS R FGR", "MISS R FJT", "MISS R FT", "MISS R HND", "MISS R KID", "MISS R LEG", "MISS R TES", "MISS R TOE", "MISS RBRST", "MISS RLUNG", "MISS ROVAR", "MISS SPLEN", "MISS STOMA", "MISS THYRD", "MISS TONG", "MISS TONSL", "MISS UTRUS", "MISS VRT", "MOLE ABDOM", "MOLE ANKL", "MOLE BACK", "MOLE BRST", "MOLE BUTTK", "MOLE CHEST", "MOLE CHIN", "MOLE CHK", "MOLE EAR", "MOLE FGR", "MOLE FHD", "MOLE FOOT", "MOLE GROIN", "MOLE HAND", "MOLE HEAD", "MOLE HIP", "MOLE KNEE", "MOLE L ANK", "MOLE L ARM", "MOLE L BUT", "MOLE L CHK", "MOLE L EAR", "MOLE L EYE", "MOLE L FGR", "MOLE L FT", "MOLE L HIP", "MOLE L HND", "MOLE L KNE", "MOLE L LEG", "MOLE L LIP", "MOLE L SHD", "MOLE L THG", "MOLE L WRS", "MOLE LBRST", "MOLE LEG", "MOLE LIP", "MOLE NECK", "MOLE NOSE", "MOLE PENIS", "MOLE R ANK", "MOLE R ARM", "MOLE R BUT", "MOLE R CHK", "MOLE R EAR", "MOLE R EYE", "MOLE R FGR", "MOLE R FT", "MOLE R HIP", "MOLE R HND", "MOLE R KNE", "MOLE R LEG", "MOLE R SHD", "MOLE R THG", "MOLE R WRS", "MOLE RBRST", "MOLE SHLD", "MOLE THGH", "MOLE U LIP", "MUTE", "NM L ARM", "NM L BUTTK", "NM L FGR", "NM L FOOT", "NM L HND", "NM L LEG", "NM L THIGH", "NM L WRIST", "NM R ARM", "NM R BUTTK", "NM R FGR", "NM R FOOT", "NM R HND", "NM R LEG", "NM R THIGH", "NM R WRIST", "ORTH NAIL", "ORTH PLATE", "ORTH SCREW", "POCKMARKS", "PRCD ABDMN", "PRCD BACK", "PRCD EAR", "PRCD EARS", "PRCD EYE", "PRCD GNTLS", "PRCD L EAR", "PRCD L EYE", "PRCD L NIP", "PRCD LIP", "PRCD LLIP", "PRCD NIPPL", "PRCD NOSE", "PRCD R EAR", "PRCD R EYE", "PRCD R NIP", "PRCD TONGU", "PRCD ULIP", "PROT L JAW", "PROT U JAW", "RTAT ABDM", "RTAT ANKL", "RTAT ARM", "RTAT BACK", "RTAT BRST", "RTAT BUTTK", "RTAT CALF", "RTAT CHEEK", "RTAT CHEST", "RTAT CHIN", "RTAT EAR", "RTAT ELBOW", "RTAT FACE", "RTAT FARM", "RTAT FHD", "RTAT FLBOD", "RTAT FNGR", "RTAT FOOT", "RTAT GROIN", "RTAT HAND", "RTAT HEAD", "RTAT HIP", "RTAT KNEE", "RTAT L ARM", "RTAT L CHK", "RTAT L EAR", "RTAT L ELB", "RTAT L FGR", "RTAT L HIP", "RTAT L HND", "RTAT L LEG", "RTAT LANKL", "RTAT LBRST", "RTAT LBUTK", "RTAT LCALF", "RTAT LEG", "RTAT LFARM", "RTAT LFOOT", "RTAT LIP", "RTAT LKNEE", "RTAT LSHLD", "RTAT LTHGH", "RTAT LWLIP", "RTAT LWRS", "RTAT NECK", "RTAT NOSE", "RTAT PENIS", "RTAT R ARM", "RTAT R CHK", "RTAT R EAR", "RTAT R ELB", "RTAT R FGR", "RTAT R HIP", "RTAT R HND", "RTAT R LEG", "RTAT RANKL", "RTAT RBRST", "RTAT RBUTK", "RTAT RCALF", "RTAT RFARM", "RTAT RFOOT", "RTAT RKNEE", "RTAT RSHLD", "RTAT RTHGH", "RTAT RWRS", "RTAT SHLD", "RTAT THGH", "RTAT ULARM", "RTAT UPLIP", "RTAT URARM", "RTAT WRS", "SC ABDOM", "SC ANKL", "SC ARM", "SC BACK", "SC BREAST", "SC BUTTK", "SC CALF", "SC CHEST", "SC CHIN", "SC CHK", "SC EAR", "SC ELBOW", "SC EYE", "SC F ARM", "SC FACE", "SC FGR", "SC FHD", "SC FOOT", "SC GROIN", "SC HAND", "SC HEAD", "SC HIP", "SC KNEE", "SC L ANKL", "SC L ARM", "SC L BRST", "SC L BUTTK", "SC L CALF", "SC L CHK", "SC L EAR", "SC L ELB", "SC L EYE", "SC L FGR", "SC L FT", "SC L HIP", "SC L HND", "SC L KNEE", "SC L LEG", "SC L SHLD", "SC L THGH", "SC L WRIST", "SC LEG", "SC LF ARM", "SC LIP", "SC LOW LIP", "SC NECK", "SC NOSE", "SC PENIS", "SC R ANKL", "SC R ARM", "SC R BRST", "SC R BUTTK", "SC R CALF", "SC R CHK", "SC R EAR", "SC R ELB", "SC R EYE", "SC R FGR", "SC R FT", "SC R HIP", "SC R HND", "SC R KNEE", "SC R LEG", "SC R SHLD", "SC R THGH", "SC R WRIST", "SC RF ARM", "SC SHLD", "SC THGH", "SC UL ARM", "SC UP LIP", "SC UR ARM", "SC WRIST", "SHRT L LEG", "SHRT R LEG", "SHUNT ART", "SHUNT CERB", "SKL PLATE", "SLVR TOOTH", "STAPLES", "STUTTERS", "TAT ABDOM", "TAT ANKL", "TAT ARM", "TAT BACK", "TAT BREAST", "TAT BUTTK", "TAT CALF", "TAT CHEEK", "TAT CHEST", "TAT CHIN", "TAT EAR", "TAT ELBOW", "TAT EYE", "TAT FACE", "TAT FARM", "TAT FHD", "TAT FNGR", "TAT FOOT", "TAT GROIN", "TAT HAND", "TAT HEAD", "TAT HIP", "TAT KNEE", "TAT L ANKL", "TAT L ARM", "TAT L BRST", "TAT L BUTK", "TAT L CALF", "TAT L CHK", "TAT L EAR", "TAT L EYE", "TAT L FGR", "TAT L FOOT", "TAT L HIP", "TAT L HND", "TAT L KNEE", "TAT L LEG", "TAT L SHLD", "TAT L THGH", "TAT L TOE", "TAT L WRS", "TAT LEG", "TAT LELBOW", "TAT LF ARM", "TAT LIP", "TAT LW LIP", "TAT NECK", "TAT NOSE", "TAT PENIS", "TAT R ANKL", "TAT R ARM", "TAT R BRST", "TAT R BUTK", "TAT R CALF", "TAT R CHK", "TAT R EAR", "TAT R EYE", "TAT R FGR", "TAT R FOOT", "TAT R HIP", "TAT R HND", "TAT R KNEE", "TAT R LEG", "TAT R SHLD", "TAT R THGH", "TAT R TOE", "TAT R WRS", "TAT RELBOW", "TAT RF ARM", "TAT SHLD", "TAT THGH", "TAT TOE", "TAT UL ARM", "TAT UP LIP", "TAT UR ARM", "TAT WRS", "TAT FLBODY", "TD ACONVUL", "TD ADEPRES", "TD ANALGES", "TD ANTBTCS", "TD ANTINFL", "TD BRNCHDL", "TD CARDIAC", "TD HYPNOTI", "TD INSULIN", "TD OTHER", "TD RITALIN", "TD TRANQUI", "TRANSSXL", "TRANSVST", "TUBE L EAR", "TUBE R EAR", "VASC PROTH", "WHEELCHAIR", "WIRE SUTUR" };

            // These codes are held apart from the 2011 list; a check that should accept both sets
            // has to consult both lists, since neither contains the other's entries.
            RalsaviaValues2007Unique = new List<string>() { "ART BRST", "ART EAR", "ART EYE", "ART FOOT", "ART HAND", "ART L ELB", "ART L HIP", "ART L KNE", "ART L SHLD", "ART LEG", "ART R ELB", "ART R HIP", "ART R KNE", "ART R SHLD", "CAUL EAR", "CRIP ARM", "CRIP FGR", "CRIP FOOT", "CRIP HAND", "CRIP LEG", "CRIP TOE", "DIMP CHEEK", "DIMP FACE", "DISC CALF", "DISC ELBOW", "DISC F ARM", "DISC GROIN", "DISC HAND", "DISC L CALF", "DISC L ELB", "DISC L TOE", "DISC LF ARM", "DISC R CALF", "DISC R ELB", "DISC R TOE", "DISC RF ARM", "DISC TOE", "DISC UL ARM", "DISC UR ARM", "EXTR FGR", "EXTR TOE", "EXTR TTH", "FRC ELBOW", "FRC HIP", "FRC L ARM", "FRC L ELB", "FRC L HIP", "FRC L LEG", "FRC R ARM", "FRC R ELB", "FRC R HIP", "FRC R LEG", "HFR ELBOW", "HFR HIP", "HFR L ARM", "HFR L ELB", "HFR L HIP", "HFR L LEG", "HFR R ARM", "HFR R ELB", "HFR R HIP", "HFR R LEG", "MC TB", "MISS ARM", "MISS BRST", "MISS EAR", "MISS EYE", "MISS FGR", "MISS FJT", "MISS FOOT", "MISS HAND", "MISS KID", "MISS LEG", "MISS LUNG", "MISS OVARY", "MISS TES", "MISS TOE", "MOLE ARM", "MOLE CALF", "MOLE ELBOW", "MOLE EYE", "MOLE F ARM", "MOLE FACE", "MOLE L CALF", "MOLE L ELB", "MOLE L TOE", "MOLE LF ARM", "MOLE R CALF", "MOLE R ELB", "MOLE R TOE", "MOLE RF ARM", "MOLE TOE", "MOLE UL ARM", "MOLE UR ARM", "MOLE WRS", "NM ANKL", "NM ARM", "NM BUTTK", "NM CALF", "NM ELBOW", "NM FGR", "NM FOOT", "NM GROIN", "NM HAND", "NM HIP", "NM KNEE", "NM L ANKL", "NM L CALF", "NM L ELB", "NM L HIP", "NM L KNE", "NM L SHLD", "NM L TOE", "NM LEG", "NM LL ARM", "NM LR ARM", "NM PENIS", "NM R ANKL", "NM R CALF", "NM R ELB", "NM R HIP", "NM R KNE", "NM R SHLD", "NM R TOE", "NM SHLD", "NM THIGH", "NM TOE", "NM UL ARM", "NM UR ARM", "NM WRIST", "PROT JAW", "RTAT EYE", "RTAT L EYE", "RTAT L TOE", "RTAT R EYE", "RTAT R TOE", "RTAT TOE", "SC L TOE", "SC R TOE", "SC TOE", "SHRT LEG" };
        }
    }
}
