using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Xunit;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using T = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    /// <summary>
    /// 014's testers are statics shared by the suites 020-023 and 003's Controller, so AnCtsTests, AnSuitesTests and
    /// BioCtsAnTests run in this one collection, apart from every other.
    /// </summary>
    [CollectionDefinition("AN suite statics", DisableParallelization = true)]
    public class AnSuiteStatics
    {
    }

    /// <summary>014's record, field and NIEM rules, run the way the suites run them: the edition's testers set, the transaction parsed and tested.</summary>
    [Collection("AN suite statics")]
    public class AnCtsTests
    {
        private static readonly string Data = Path.GetFullPath(Path.Combine("data", "ancts"));

        private static List<Result> Traditional(bool an2013, string file, params string[] swap)
        {
            string text = File.ReadAllText(Path.Combine(Data, file), Encoding.ASCII);
            for (int i = 0; i < swap.Length; i += 2)
            {
                Assert.Contains(swap[i], text);
                text = text.Replace(swap[i], swap[i + 1]);
            }
            TraditionalTransaction tx = an2013
                ? new CTS.AN2K13.TraditionalTransaction2013(Encoding.ASCII.GetBytes(text))
                : (TraditionalTransaction)new CTS.AN2K11.TraditionalTransaction2011(Encoding.ASCII.GetBytes(text));
            // What the suites' SetTesters do: the shared static testers of the edition under test.
            Library_AN.Cts.TraditionalCts.StandardInfo = tx.StandardUnderTest;
            T.RecordLevelTester = an2013 ? new RecordLevelTests_An2013() : new RecordLevelTests();
            T.FieldLevelTester = an2013 ? new FieldLevelTests_An2013() : new FieldLevelTests();
            T.SubFieldLevelTester = an2013 ? new SubFieldLevelTests_An2013() : new SubFieldLevelTests();
            T.InformationItemLevelTester = an2013 ? new InformationItemLevelTests_An2013() : new InformationItemLevelTests();
            T.GenericTester = an2013 ? new GenericTests_An2013() : new GenericTests();
            T.ValueContainerTester = an2013 ? new ValueContainerTests_An2013() : new ValueContainerTests();
            tx.Process();
            var all = new List<Result>(tx.Results);
            foreach (var rec in tx.Records)
            {
                all.AddRange(rec.Results);
                if (!(rec is TaggedRecord tr)) continue;
                foreach (var f in tr.TaggedFields)
                {
                    all.AddRange(f.Results);
                    foreach (var sf in f.SubFields)
                    {
                        all.AddRange(sf.Results);
                        foreach (var ii in sf.InformationItems) all.AddRange(ii.Results);
                    }
                }
            }
            return all;
        }

        private static List<Result> Niem(params string[] swap)
        {
            string text = File.ReadAllText(Path.Combine(Data, "n11.xml"));
            for (int i = 0; i < swap.Length; i += 2)
            {
                Assert.Contains(swap[i], text);
                text = text.Replace(swap[i], swap[i + 1]);
            }
            // As the suite's ParseFileAsTransaction: a fresh value-container tester for the element tests.
            AN_CTS.Classes.Niem.NiemCts.ValueContainerTester = new ValueContainerTests();
            var tx = new CTS.AN2K11_XML.NiemTransaction2011(XElement.Parse(text));
            Assert.True(tx.Parse());
            tx.Test();
            var all = new List<Result>();
            void Walk(Element e) { all.AddRange(e.Results); e.Elements.ForEach(Walk); }
            Walk(tx);
            return all;
        }

        private static void Fails(List<Result> results, string test)
        {
            Assert.Contains(results, r => r.Test == test && r.Results == eResult.Error);
        }

        [Theory]
        [InlineData(false, "t11.an2", "1.003-CRC-Matches Subfields")]
        [InlineData(true, "t13.an2", "1.003-CRC-Value-Dependent-SubfieldCount")]
        public void RecordRulesType1OnceCntAndIdc(bool an2013, string file, string crcTest)
        {
            Assert.DoesNotContain(Traditional(an2013, file), r => r.Results == eResult.Error || r.Results == eResult.Critical);
            // 1.003 lists the first Type-2 record as a second Type-1 record; then it names a Type-2 record first.
            Fails(Traditional(an2013, file, "\u001e2\u001f0", "\u001e1\u001f0"), "Transaction-Type1-Occur-Once");
            Fails(Traditional(an2013, file, "1.003:1\u001f", "1.003:2\u001f"), "Transaction-Type1-First");
            // CNT: the count subfield says one record follows, two are listed and present.
            Fails(Traditional(an2013, file, "1.003:1\u001f2", "1.003:1\u001f1"), crcTest);
            // A listed record without its IDC (1.009 one longer, so the record length holds) is reported, not a crash.
            Fails(Traditional(an2013, file, "\u001e2\u001f1\u001d", "\u001e2\u001d", "TCN0001", "TCN00001"), "SubField-1.003-InfoItemCount");
            // IDC: 0 then 2 skips 1; a letter is not an IDC.
            Fails(Traditional(an2013, file, "2\u001f1\u001d", "2\u001f2\u001d", "2.002:1", "2.002:2"), "xx.002-IDCSeqValues");
            Fails(Traditional(an2013, file, "2.002:1", "2.002:A"), "2.002-IDC-CharType");
        }

        [Theory]
        [InlineData(false, "t11.an2", "Type1MandatoryCondCode")]
        [InlineData(true, "t13.an2", "Type1-1.009-Occurrences")]
        public void FieldPresenceValueDescriptionsAndCodeTables(bool an2013, string file, string tcnPresence)
        {
            // The mandatory 1.009 TCN becomes the optional 1.010 TCR.
            Fails(Traditional(an2013, file, "1.009:", "1.010:"), tcnPresence);
            // Table 4: CSI 2 is UTF-16, not the UTF-8 named in CSN; CSI 5 is reserved.
            Fails(Traditional(an2013, file, "1.015:3", "1.015:2"), an2013 ? "1.015-CSN-Value-Dependent" : "1.015-CSN-Dependent");
            Fails(Traditional(an2013, file, "1.015:3", "1.015:5"), "1.015-CSI-Value");
            if (an2013)
            {
                Fails(Traditional(true, file, "1.018:ISO", "1.018:ISX"), "1.018-GNS-Value");
                // A Type-11 record whose 11.038 channel subfield leaves out its mandatory segment identifier list.
                Fails(Traditional(true, file, "1.001:159", "1.001:164", "2\u001f1\u001d", "2\u001f1\u001e11\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c11.001:35\u001d11.002:2\u001d11.038:\u001f\u001f\u001f\u001f\u001f\u001f\u001fX\u001c"), "11.038-SIL-CharCount");
                // A Type-11 record whose 11.014 codec leaves its mandatory codec item empty, and a Type-19 record whose 19.019 is
                // tested once.
                var t11 = Traditional(true, file, "1.001:159", "1.001:169", "1.003:1\u001f2", "1.003:1\u001f4", "2\u001f1\u001d", "2\u001f1\u001e11\u001f2\u001e19\u001f3\u001d",
                    "WORLD\u001c", "WORLD\u001c11.001:34\u001d11.002:2\u001d11.014:\u001f\u001f\u001f\u001f\u001f\u001f\u001f\u001c" +
                    "19.001:43\u001d19.002:3\u001d19.019:64\u001f3\u001f1\u001f1\u001f5\u001f1\u001f5\u001f5\u001c");
                Fails(t11, "11.014-CDC-InfoItemCount");
                Assert.Single(t11, r => r.Test == "19.019-FSP-SubfieldCount");
            }
            else
            {
                // Table 7 (friction ridge impression types): 1 is listed, 9 is not.
                Assert.Contains(Traditional(false, "t11_14.an2"), r => r.Test == "14.003-IMP-Value" && r.Results == eResult.Ok);
                Fails(Traditional(false, "t11_14.an2", "14.003:1", "14.003:9"), "14.003-IMP-Value");
                // A 14.014 PPD of one item where two are required.
                Fails(Traditional(false, "t11_14.an2", "14.001:28", "14.001:37", "14.003:1\u001c", "14.003:1\u001d14.014:1\u001c"), "14.014-PPD-InfoItemCount");
                // A Type-9 record with 9.320 COR and 9.323 CPR but no 9.300 ROI: the missing ROI is reported, not a crash, and a
                // core that leaves its optional CDI, RPU and DUY empty is complete.
                var efs = Traditional(false, file, "1.001:149", "1.001:153", "\u001e2\u001f1\u001d", "\u001e2\u001f1\u001e9\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c9.001:140\u001d9.002:2\u001d9.003:0\u001d9.004:S\u001d9.012:1\u001f01000100090\u001f7\u001fA\u001e2\u001f02000200090\u001f64\u001fA\u001d" +
                    "9.139:100\u001f100\u001f45\u001e200\u001f200\u001f180\u001d9.320:100\u001f100\u001f\u001f\u001f\u001d9.323:1\u001f100\u001f100\u001f\u001c");
                Fails(efs, "Type9-EFS Block-MandatoryCondCode");
                Assert.Contains(efs, r => r.Test == "SubField-9.320-InfoItemCount" && r.Results == eResult.Ok);
                // It also holds a 9.012 quality measure of 7 and 64 and a 9.139 core angle of 45 and 180: ranges of numbers, not of text.
                foreach (string test in new[] { "9.012-\"MRC3\"-Value", "9.139-ANGC-Value" })
                {
                    Assert.Contains(efs, r => r.Test == test && r.Results == eResult.Ok);
                    Fails(efs, test);
                }
                Assert.Contains(efs, r => r.Test == "9.012-\"MRC1\"-Value" && r.Results == eResult.Ok);
                // A Type-9 record whose 9.333 lists a ridge count of 0, as between minutiae on adjacent ridges: within 0 to 99;
                // then minutia indexes of 0 (from 1) and a reference number of 8 (0 to 7); its 9.323 center point lies at 20000, 20000,
                // past the 2011 maximum of 10000.
                string mrc = "9.001:00\u001d9.002:2\u001d9.003:0\u001d9.004:S\u001d9.323:1\u001f20000\u001f20000\u001f\u001d9.333:1\u001f2\u001f0\u001f0\u001f0\u001e0\u001f0\u001f5\u001f8\u001f0\u001c";
                var ridges = Traditional(false, file, "1.001:149", "1.001:153", "\u001e2\u001f1\u001d", "\u001e2\u001f1\u001e9\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c" + mrc.Replace("9.001:00", "9.001:" + mrc.Length));
                Assert.Contains(ridges, r => r.Test == "9.333-MIR-Value" && r.Results == eResult.Ok);
                foreach (string test in new[] { "9.333-MIA-Value", "9.333-MIB-Value", "9.333-MRN-Value", "9.323-PXC-Value", "9.323-PYC-Value" })
                    Fails(ridges, test);
                // A Type-18 record whose 18.021 GAP names locus 5, within 1 to 200.
                Assert.Contains(Traditional(false, file, "1.001:149", "1.001:154", "\u001e2\u001f1\u001d", "\u001e2\u001f1\u001e18\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c18.001:36\u001d18.002:2\u001d18.021:5\u001f12,13\u001f1\u001c"), r => r.Test == "18.021-GLR-Value" && r.Results == eResult.Ok);
                // A Type-16 record (friction ridge data or not) whose 16.009 THPS of 501 ppi is off the migration path: a warning with its note.
                Assert.Contains(Traditional(false, file, "1.001:149", "1.001:154", "\u001e2\u001f1\u001d", "\u001e2\u001f1\u001e16\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c16.001:50\u001d16.002:2\u001d16.008:1\u001d16.009:501\u001d16.010:500\u001c"),
                    r => r.Test == "16.009-THPS-Value-Dependent-MigrationPath" && r.Results == eResult.Warning && r.Message.StartsWith("NOTE:"));
                // A Type-98 record: each of fields 995 to 999 is checked for absence once.
                Assert.Single(Traditional(false, file, "1.001:149", "1.001:154", "\u001e2\u001f1\u001d", "\u001e2\u001f1\u001e98\u001f2\u001d", "1.003:1\u001f2", "1.003:1\u001f3",
                    "WORLD\u001c", "WORLD\u001c98.001:28\u001d98.002:2\u001d98.003:1\u001c"), r => r.Test == "Type98-Field995NotPresent");
            }
        }

        [Fact]
        public void Type9EfsAndOtherFeatureSetsOnValidFields()
        {
            // A Type-9 record joins t13: 176, 177 and 179 of the other feature sets, ORT with its optional EUC empty,
            // a base-64 ridge flow map with '*' for an unknown angle, a DIS subfield of type, polygon and comment, and a ULA dated the 10th.
            string rec = "9.001:000\u001d9.002:2\u001d9.003:0\u001d9.004:U\u001d9.176:OWNER\u001d9.177:AB\u001d9.179:CONTACT\u001d" +
                "9.300:100\u001f100\u001f0\u001f0\u001d9.301:90\u001f\u001d9.310:AB*D\u001d9.324:SCAR\u001f10,10-20,20-30,30\u001fNOTE\u001d9.901:1/10/2013 1:05:00 PM - NOTE\u001c";
            rec = rec.Replace("9.001:000", "9.001:" + rec.Length);
            var results = Traditional(true, "t13.an2", "1.001:159", "1.001:163", "1.003:1\u001f2", "1.003:1\u001f3",
                "2\u001f1\u001d", "2\u001f1\u001e9\u001f2\u001d", "WORLD\u001c", "WORLD\u001c" + rec);
            foreach (string test in new[] { "SubField-9.301-InfoItemCount", "SubField-9.324-InfoItemCount", "9.324-DFP-Value", "9.310-RFM-Value", "9.901-ULA-Value" })
                Assert.Contains(results, r => r.Test == test && r.Results == eResult.Ok);
            Assert.DoesNotContain(results, r => r.Test.StartsWith("Type9-Other Feature Sets Block-") && r.Results == eResult.Error);
        }

        [Fact]
        public void NiemTransactionRulesAndElementValues()
        {
            Assert.DoesNotContain(Niem(), r => r.Results == eResult.Error || r.Results == eResult.Critical);
            Fails(Niem("<biom:ContentRecordQuantity>2<", "<biom:ContentRecordQuantity>3<"), "Transaction-CRCEqualsRecordCount");
            // The second content summary names IDC 2; the second record carries IDC 1.
            Fails(Niem("1</nc:IdentificationID></biom:ImageReferenceIdentification>\n          <biom", "2</nc:IdentificationID></biom:ImageReferenceIdentification>\n          <biom"),
                "NIEM-Transaction-CNT-IDC-Matches Records");
            Fails(Niem("</melmelin:PackageInformationRecord>", "</melmelin:PackageInformationRecord><melmelin:PackageInformationRecord><biom:RecordCategoryCode>1</biom:RecordCategoryCode></melmelin:PackageInformationRecord>"),
                "NIEM-Transaction-Type1-OccursOnce");
            Fails(Niem("<nc:Date>2013-03-15<", "<nc:Date>2013-02-30<"), "NIEM-1.005-DAT-Value");
            // Both Type-2 records carry a user-defined detail: each is field 2.003.
            var udd = Niem("</biom:ImageReferenceIdentification>\n  </melmelin:PackageDescriptiveTextRecord>",
                "</biom:ImageReferenceIdentification><melmelin:UserDefinedDescriptiveDetail><nc:Note>x</nc:Note></melmelin:UserDefinedDescriptiveDetail>\n  </melmelin:PackageDescriptiveTextRecord>");
            Assert.Equal(2, udd.FindAll(r => r.Test == "2.003-User-Defined").Count);
            // In both Type-2 records a user-defined detail stands between the category code and the IDC.
            Fails(Niem("</biom:RecordCategoryCode>\n    <biom:ImageReferenceIdentification>",
                "</biom:RecordCategoryCode><melmelin:UserDefinedDescriptiveDetail><nc:Note>x</nc:Note></melmelin:UserDefinedDescriptiveDetail>\n    <biom:ImageReferenceIdentification>"), "NIEM-Type2-2.002-Second");
            // A Type-4 record's compression code (4.008): 1 (WSQ) passes, 2 (JPEGB) is a legacy warning, 5 fails.
            foreach (var (gca, expected) in new[] { ("1", eResult.Ok), ("2", eResult.Warning), ("5", eResult.Error) })
                Assert.Contains(Niem("</melmelin:PELSALIOBiometricInformationExchangePackage>", "<melmelin:PackageHighResolutionGrayscaleImageRecord><biom:RecordCategoryCode>4</biom:RecordCategoryCode>" +
                    "<biom:FingerprintImage><biom:ImageCompressionAlgorithmCode>" + gca + "</biom:ImageCompressionAlgorithmCode></biom:FingerprintImage></melmelin:PackageHighResolutionGrayscaleImageRecord></melmelin:PELSALIOBiometricInformationExchangePackage>"),
                    r => r.Test == "4.008-GCA-Value" && r.Results == expected);

            // 014's conditionals on the category codes 2 (the last Type-2 record) and 1 (the Type-1 record).
            var tx = new CTS.AN2K11_XML.NiemTransaction2011(XElement.Parse(File.ReadAllText(Path.Combine(Data, "n11.xml"))));
            Assert.True(tx.Parse());
            var code = (AN_CTS.Classes.Niem.ElementTypes.ValueElement)tx.Elements[2].Elements[0];
            var one = (AN_CTS.Classes.Niem.ElementTypes.ValueElement)tx.Elements[0].Elements[0];
            var info = AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple.RecordCategoryCodeBase.Info;
            // Negated greater-or-equal: 2 is not below 1 or 2, but is below 3.
            Assert.False(new AN_CTS.Conditionals.Niem.CondElementValueCompare(info, code, 1, 1u, true, true).Status);
            Assert.False(new AN_CTS.Conditionals.Niem.CondElementValueCompare(info, code, 1, 2u, true, true).Status);
            Assert.True(new AN_CTS.Conditionals.Niem.CondElementValueCompare(info, code, 1, 3u, true, true).Status);
            Assert.False(new AN_CTS.Conditionals.Niem.CondElementsValueCompare(info, info, code, one, 1, true, false, true).Status);
            Assert.False(new Library_AN.Conditionals.CondVcValueCompare(code, one, 1, true, false, true).Status);
            Assert.False(new Library_AN.Conditionals.CondValueCompare(code, one, 1, true, false, true).Status);
            // Negated membership of tables {1, 2} and {3}: 2 is a member of the first.
            var tables = new List<Library_AN.Tables.Table<string>>
            {
                new Library_AN.Tables.Table<string>(Library_AN.Tables.TableTypes.TableType.Table, "A", new List<string> { "1", "2" }),
                new Library_AN.Tables.Table<string>(Library_AN.Tables.TableTypes.TableType.Table, "B", new List<string> { "3" })
            };
            Assert.False(new AN_CTS.Conditionals.Niem.CondElementValueMemberOfTables(info, code, tables, true).Status);
            Assert.True(new AN_CTS.Conditionals.Niem.CondElementValueMemberOfTables(info, one, tables.GetRange(1, 1), true).Status);
        }
    }
}
