using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.OtherFeatureSets;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09
{
    /// <summary>
    /// XmlSerializer handles only the field classes listed here.
    /// </summary>
    [XmlInclude(typeof(Field_09_001))]
    [XmlInclude(typeof(Field_09_002))]
    [XmlInclude(typeof(Field_09_003))]
    [XmlInclude(typeof(Field_09_004))]
    [XmlInclude(typeof(Field_09_013_030))]
    [XmlInclude(typeof(Field_09_031_055))]
    [XmlInclude(typeof(Field_09_056_070))]
    [XmlInclude(typeof(Field_09_071_099))]
    [XmlInclude(typeof(Field_09_100_125))]
    [XmlInclude(typeof(Field_09_126))]
    [XmlInclude(typeof(Field_09_129))]
    [XmlInclude(typeof(Field_09_130))]
    [XmlInclude(typeof(Field_09_131))]
    [XmlInclude(typeof(Field_09_133))]
    [XmlInclude(typeof(Field_09_134))]
    [XmlInclude(typeof(Field_09_135))]
    [XmlInclude(typeof(Field_09_136))]
    [XmlInclude(typeof(Field_09_137))]
    [XmlInclude(typeof(Field_09_141))]
    [XmlInclude(typeof(Field_09_151_175))]
    [XmlInclude(typeof(Field_09_176))]
    [XmlInclude(typeof(Field_09_177))]
    [XmlInclude(typeof(Field_09_178))]
    [XmlInclude(typeof(Field_09_179))]
    [XmlInclude(typeof(Field_09_180_225))]
    [XmlInclude(typeof(Field_09_300))]
    [XmlInclude(typeof(Field_09_301))]
    [XmlInclude(typeof(Field_09_302))]
    [XmlInclude(typeof(Field_09_303))]
    [XmlInclude(typeof(Field_09_307))]
    [XmlInclude(typeof(Field_09_309))]
    [XmlInclude(typeof(Field_09_311))]
    [XmlInclude(typeof(Field_09_312))]
    [XmlInclude(typeof(Field_09_313))]
    [XmlInclude(typeof(Field_09_314))]
    [XmlInclude(typeof(Field_09_315))]
    [XmlInclude(typeof(Field_09_320))]
    [XmlInclude(typeof(Field_09_322))]
    [XmlInclude(typeof(Field_09_323))]
    [XmlInclude(typeof(Field_09_324))]
    [XmlInclude(typeof(Field_09_325))]
    [XmlInclude(typeof(Field_09_326))]
    [XmlInclude(typeof(Field_09_331))]
    [XmlInclude(typeof(Field_09_333))]
    [XmlInclude(typeof(Field_09_334))]
    [XmlInclude(typeof(Field_09_335))]
    [XmlInclude(typeof(Field_09_341))]
    [XmlInclude(typeof(Field_09_342))]
    [XmlInclude(typeof(Field_09_344))]
    [XmlInclude(typeof(Field_09_345))]
    [XmlInclude(typeof(Field_09_346))]
    [XmlInclude(typeof(Field_09_347))]
    [XmlInclude(typeof(Field_09_348))]
    [XmlInclude(typeof(Field_09_350))]
    [XmlInclude(typeof(Field_09_352))]
    [XmlInclude(typeof(Field_09_353))]
    [XmlInclude(typeof(Field_09_355))]
    [XmlInclude(typeof(Field_09_356))]
    [XmlInclude(typeof(Field_09_357))]
    [XmlInclude(typeof(Field_09_361))]
    [XmlInclude(typeof(Field_09_363))]
    [XmlInclude(typeof(Field_09_372))]
    [XmlInclude(typeof(Field_09_901))]
    [XmlInclude(typeof(Field_09_902))]
    [XmlInclude(typeof(Field_09_903))]
    [XmlInclude(typeof(Field_09_904))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefined))]
    [XmlInclude(typeof(InvalidFormat))]
    public class Type09 : Record
    {
        public const int RecordTypeNumber = 9;

        public Type09()
        {
            Description = "Minutiae data";
            RecordType = RecordTypeNumber;
        }

        public Type09(byte[] input)
            : this()
        {
            Data = input;
        }

        public override void Parse()
        {
            var p = new TaggedFieldParser(Data);
            while (p.CanParse())
                Fields.Add(GetSpecializedField(p.GetField()));
        }

        /// <summary>
        /// Maps a parsed field to its class by number. A field of another record type, or a number
        /// outside 1 to 999, becomes InvalidFormat.
        /// </summary>
        private static Field GetSpecializedField(Field field)
        {
            if (field is InvalidFormat)
                return field;

            Field output = null;

            if (field.FieldNumber == 1)
                output = new Field_09_001(field);
            else if (field.FieldNumber == 2)
                output = new Field_09_002(field);
            else if (field.FieldNumber == 3)
                output = new Field_09_003(field);
            else if (field.FieldNumber == 4)
                output = new Field_09_004(field);
            else if (field.FieldNumber >= 5 && field.FieldNumber <= 12)
                output = new Reserved(field);
            else if (field.FieldNumber == 13)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 14)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 15)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 16)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 17)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 18)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 19)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 20)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 21)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 22)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 23)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 24)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 25)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 26)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 27)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 28)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 29)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 30)
                output = new Field_09_013_030(field);
            else if (field.FieldNumber == 31)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 32)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 33)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 34)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 35)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 36)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 37)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 38)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 39)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 40)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 41)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 42)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 43)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 44)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 45)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 46)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 47)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 48)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 49)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 50)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 51)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 52)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 53)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 54)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 55)
                output = new Field_09_031_055(field);
            else if (field.FieldNumber == 56)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 57)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 58)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 59)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 60)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 61)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 62)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 63)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 64)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 65)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 66)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 67)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 68)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 69)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 70)
                output = new Field_09_056_070(field);
            else if (field.FieldNumber == 71)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 72)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 73)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 74)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 75)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 76)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 77)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 78)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 79)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 80)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 81)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 82)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 83)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 84)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 85)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 86)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 87)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 88)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 89)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 90)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 91)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 92)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 93)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 94)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 95)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 96)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 97)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 98)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 99)
                output = new Field_09_071_099(field);
            else if (field.FieldNumber == 100)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 101)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 102)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 103)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 104)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 105)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 106)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 107)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 108)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 109)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 110)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 111)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 112)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 113)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 114)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 115)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 116)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 117)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 118)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 119)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 120)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 121)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 122)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 123)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 124)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 125)
                output = new Field_09_100_125(field);
            else if (field.FieldNumber == 126)
                output = new Field_09_126(field);
            else if (field.FieldNumber >= 127 && field.FieldNumber <= 128)
                output = new Reserved(field);
            else if (field.FieldNumber == 129)
                output = new Field_09_129(field);
            else if (field.FieldNumber == 130)
                output = new Field_09_130(field);
            else if (field.FieldNumber == 131)
                output = new Field_09_131(field);
            else if (field.FieldNumber == 132)
                output = new Reserved(field);
            else if (field.FieldNumber == 133)
                output = new Field_09_133(field);
            else if (field.FieldNumber == 134)
                output = new Field_09_134(field);
            else if (field.FieldNumber == 135)
                output = new Field_09_135(field);
            else if (field.FieldNumber == 136)
                output = new Field_09_136(field);
            else if (field.FieldNumber == 137)
                output = new Field_09_137(field);
            else if (field.FieldNumber >= 138 && field.FieldNumber <= 140)
                output = new Reserved(field);
            else if (field.FieldNumber == 141)
                output = new Field_09_141(field);
            else if (field.FieldNumber >= 142 && field.FieldNumber <= 150)
                output = new Reserved(field);
            else if (field.FieldNumber == 151)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 152)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 153)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 154)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 155)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 156)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 157)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 158)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 159)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 160)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 161)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 162)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 163)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 164)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 165)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 166)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 167)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 168)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 169)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 170)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 171)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 172)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 173)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 174)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 175)
                output = new Field_09_151_175(field);
            else if (field.FieldNumber == 176)
                output = new Field_09_176(field);
            else if (field.FieldNumber == 177)
                output = new Field_09_177(field);
            else if (field.FieldNumber == 178)
                output = new Field_09_178(field);
            else if (field.FieldNumber == 179)
                output = new Field_09_179(field);
            else if (field.FieldNumber == 180)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 181)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 182)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 183)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 184)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 185)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 186)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 187)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 188)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 189)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 190)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 191)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 192)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 193)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 194)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 195)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 196)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 197)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 198)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 199)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 200)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 201)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 202)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 203)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 204)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 205)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 206)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 207)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 208)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 209)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 210)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 211)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 212)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 213)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 214)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 215)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 216)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 217)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 218)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 219)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 220)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 221)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 222)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 223)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 224)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber == 225)
                output = new Field_09_180_225(field);
            else if (field.FieldNumber >= 226 && field.FieldNumber <= 299)
                output = new UserDefined(field);
            else if (field.FieldNumber == 300)
                output = new Field_09_300(field);
            else if (field.FieldNumber == 301)
                output = new Field_09_301(field);
            else if (field.FieldNumber == 302)
                output = new Field_09_302(field);
            else if (field.FieldNumber == 303)
                output = new Field_09_303(field);
            else if (field.FieldNumber >= 304 && field.FieldNumber <= 306)
                output = new UserDefined(field);
            else if (field.FieldNumber == 307)
                output = new Field_09_307(field);
            else if (field.FieldNumber == 308)
                output = new UserDefined(field);
            else if (field.FieldNumber == 309)
                output = new Field_09_309(field);
            else if (field.FieldNumber == 310)
                output = new UserDefined(field);
            else if (field.FieldNumber == 311)
                output = new Field_09_311(field);
            else if (field.FieldNumber == 312)
                output = new Field_09_312(field);
            else if (field.FieldNumber == 313)
                output = new Field_09_313(field);
            else if (field.FieldNumber == 314)
                output = new Field_09_314(field);
            else if (field.FieldNumber == 315)
                output = new Field_09_315(field);
            else if (field.FieldNumber >= 316 && field.FieldNumber <= 319)
                output = new UserDefined(field);
            else if (field.FieldNumber == 320)
                output = new Field_09_320(field);
            else if (field.FieldNumber == 321)
                output = new UserDefined(field);
            else if (field.FieldNumber == 322)
                output = new Field_09_322(field);
            else if (field.FieldNumber == 323)
                output = new Field_09_323(field);
            else if (field.FieldNumber == 324)
                output = new Field_09_324(field);
            else if (field.FieldNumber == 325)
                output = new Field_09_325(field);
            else if (field.FieldNumber == 326)
                output = new Field_09_326(field);
            else if (field.FieldNumber >= 327 && field.FieldNumber <= 330)
                output = new UserDefined(field);
            else if (field.FieldNumber == 331)
                output = new Field_09_331(field);
            else if (field.FieldNumber == 332)
                output = new UserDefined(field);
            else if (field.FieldNumber == 333)
                output = new Field_09_333(field);
            else if (field.FieldNumber == 334)
                output = new Field_09_334(field);
            else if (field.FieldNumber == 335)
                output = new Field_09_335(field);
            else if (field.FieldNumber >= 336 && field.FieldNumber <= 340)
                output = new UserDefined(field);
            else if (field.FieldNumber == 341)
                output = new Field_09_341(field);
            else if (field.FieldNumber == 342)
                output = new Field_09_342(field);
            else if (field.FieldNumber == 343)
                output = new UserDefined(field);
            else if (field.FieldNumber == 344)
                output = new Field_09_344(field);
            else if (field.FieldNumber == 345)
                output = new Field_09_345(field);
            else if (field.FieldNumber == 346)
                output = new Field_09_346(field);
            else if (field.FieldNumber == 347)
                output = new Field_09_347(field);
            else if (field.FieldNumber == 348)
                output = new Field_09_348(field);
            else if (field.FieldNumber == 349)
                output = new UserDefined(field);
            else if (field.FieldNumber == 350)
                output = new Field_09_350(field);
            else if (field.FieldNumber == 351)
                output = new UserDefined(field);
            else if (field.FieldNumber == 352)
                output = new Field_09_352(field);
            else if (field.FieldNumber == 353)
                output = new Field_09_353(field);
            else if (field.FieldNumber == 354)
                output = new UserDefined(field);
            else if (field.FieldNumber == 355)
                output = new Field_09_355(field);
            else if (field.FieldNumber == 356)
                output = new Field_09_356(field);
            else if (field.FieldNumber == 357)
                output = new Field_09_357(field);
            else if (field.FieldNumber >= 358 && field.FieldNumber <= 360)
                output = new UserDefined(field);
            else if (field.FieldNumber == 361)
                output = new Field_09_361(field);
            else if (field.FieldNumber == 362)
                output = new UserDefined(field);
            else if (field.FieldNumber == 363)
                output = new Field_09_363(field);
            else if (field.FieldNumber >= 364 && field.FieldNumber <= 371)
                output = new UserDefined(field);
            else if (field.FieldNumber == 372)
                output = new Field_09_372(field);
            else if (field.FieldNumber >= 373 && field.FieldNumber <= 900)
                output = new UserDefined(field);
            else if (field.FieldNumber == 901)
                output = new Field_09_901(field);
            else if (field.FieldNumber == 902)
                output = new Field_09_902(field);
            else if (field.FieldNumber == 903)
                output = new Field_09_903(field);
            else if (field.FieldNumber == 904)
                output = new Field_09_904(field);
            else if (field.FieldNumber >= 905 && field.FieldNumber <= 999)
                output = new Reserved(field);

            var recordTypeIsOk = field.RecordType == RecordTypeNumber;
            if (output != null && recordTypeIsOk)
                return output;

            var invalid = new InvalidFormat(field);
            if (!recordTypeIsOk)
                invalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            if (output == null)
                invalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            return invalid;
        }

        public override void Test()
        {
            base.Test();

            foreach (Field field in Fields)
            {
                field.Test();
            }

            RecordLevelTests.MandatoryFieldsPresent(this, new List<uint> { 1, 2, 3, 4 });
            Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
            Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
            Results.Add(RecordLevelTests.Field002Exists(this));
            Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
        }
    }
}
