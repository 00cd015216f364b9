using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;
using Xunit;
using TypeCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificDataType.Elements.TypeCode;
using Vsd = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificData.VendorSpecificData;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Tests
{
    public class XmlTests
    {
        const string Cmn = "xmlns:cmn='http://standards.iso.org/iso-iec/19794/-1/ed-2/amd/2' xmlns:x='urn:x'";

        static RegistryIDType Registry(string children, params Xml_Information[] mandatory)
        {
            var reg = new RegistryIDType(XElement.Parse($"<cmn:RegistryIDType {Cmn}>{children}</cmn:RegistryIDType>"));
            reg.MandatoryElements.AddRange(mandatory);
            reg.Test();
            return reg;
        }

        [Fact]
        public void ChildrenMatchByPrefixAndName()
        {
            var vsd = new Vsd(XElement.Parse($"<cmn:VendorSpecificData {Cmn}><cmn:TypeCode>1</cmn:TypeCode><x:TypeCode/><cmn:Data>A</cmn:Data></cmn:VendorSpecificData>"), "cmn:");
            Assert.Equal(new[] { "TypeCode", "UndefinedElement", "Data" }, vsd.Elements.Select(e => e.GetType().Name));
            Assert.Single(vsd.GetElementsByName(TypeCode.Info));
        }

        [Fact]
        public void MandatoryElementsMustBePresentAndFilled()
        {
            var reg = Registry("<cmn:Identifier></cmn:Identifier><cmn:Other/>", Identifier.Info, Organization.Info);
            Assert.Equal(new[] { "<cmn:Organization> in <cmn:RegistryIDType>" }, reg.GetMissingMandatoryElements());
            Assert.Equal(eResult.Error, reg.Elements[0].Results.Single().Results);

            reg = Registry("<cmn:Identifier>7</cmn:Identifier><cmn:Organization>1</cmn:Organization>", Identifier.Info, Organization.Info);
            Assert.Empty(reg.GetMissingMandatoryElements());
            Assert.All(reg.Elements, e => Assert.Equal(eResult.Ok, e.Results.Single().Results));
        }

        [Theory]
        [InlineData(null, eOverallResult.None)]
        [InlineData(eResult.Message, eOverallResult.Pass)]
        [InlineData(eResult.Warning, eOverallResult.Warning)]
        [InlineData(eResult.Critical, eOverallResult.Fail)]
        public void ChildResultsRollUpIntoOverallResult(eResult? child, eOverallResult expected)
        {
            var reg = Registry("<cmn:Identifier>7</cmn:Identifier><cmn:Organization>1</cmn:Organization>");
            if (child != null)
                reg.Elements[1].Results.Add(new Result(eLevel.L1, "t", child.Value));
            Assert.Equal(eOverallResult.None, reg.OverallResultThisOnly);
            Assert.Equal(expected, reg.OverallResult);
        }

        [Fact]
        public void HtmlReportListsIssuesAndElements()
        {
            var reg = Registry("<cmn:Identifier>&lt;7&gt;</cmn:Identifier><cmn:Organization/>", Organization.Info);
            var file = new[] { new Result(eLevel.Parse, "Well formed", eResult.Ok), new Result(eLevel.L2, "Count", eResult.Error, "two") }.ToList();
            string html = XmlReportGenerator.GenerateXmlReport("f.xml", file, new() { reg }, 1);

            Assert.Contains("<h4>Total Number of File Level Results: 2 (Number of Issues Found: 1)</h4>", html);
            Assert.True(html.IndexOf("Count") < html.IndexOf("All \"Ok\" Results") && html.IndexOf("All \"Ok\" Results") < html.IndexOf("Well formed"));
            Assert.Contains("<h3>Container: &lt;cmn:RegistryIDType&gt;</h3>", html);
            Assert.Contains("<h4>Element Value: \"&lt;7&gt;\"</h4>", html);
            Assert.Contains("<h4>Total Number of Results: 1 (Number of Issues Found: 1)</h4>", html);
            Assert.Contains("<b>cmn:Organization</b>", html);
        }
    }
}
