namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_308_RQM_2011))]
    public class SubField_09_308_RQM_An2011 : ValueSubField 
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_308_RQM_An2011()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseSf">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_308_RQM_An2011(ISubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_308_RQM_2011())
        {
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            // Runs the shared subfield checks first so their results come ahead of the value check
            // in Results.
            base.Test();
            this.Results.Add(this.ValueTest());

        }
        /// <summary>
        /// Produces one field-level result for the ridge quality map; it never throws on a bad
        /// value, it reports FAIL with the offending text.
        /// </summary>
        public Result ValueTest()
        {
            string testName = this.TestNameFormat("Value");
            string valueStr = this.GetValueString(false);
            RegExDataFormatTests tests = new RegExDataFormatTests();
            // The value passes if it matches either the compressed or the uncompressed pattern, so
            // a string valid in both forms passes once. For example 0000355 uncompressed and 4AD2F
            // compressed describe the same codes.
            eResult result = (tests.MinutiaRidgeQualityCodesCompressed(valueStr) || tests.MinutiaRidgeQualityCodesUncompressed(valueStr)) ? eResult.Ok : eResult.Error;
            // The description quotes the raw value so a failing report shows exactly what was
            // read.
            string description = string.Format("The value present ({0}) must represent a series of ridge quality codes. This can be uncompressed (represented by a series of values 0 through 5) or compressed, where values 0 through 5 are mapped to values A through F respectively, and repeated values are prefixed with the decimal count. Ex:0000355 in compressed format is 4AD2F.",
                valueStr);
            return new Result(eLevel.L1, testName, result, description);
        }
    }

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_310_RFM_2011))]
    public class SubField_09_310_RFM_An2011 : ValueSubField 
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_310_RFM_An2011()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseSf">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_310_RFM_An2011(ISubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_310_RFM_2011())
        {
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            // Shared subfield checks run before the ridge flow value check, keeping the same
            // result order as the other map subfields.
            base.Test();
            this.Results.Add(this.ValueTest());

        }
        public Result ValueTest()
        {
            string testName = this.TestNameFormat("Value");
            string valueStr = this.GetValueString(false);
            RegExDataFormatTests tests = new RegExDataFormatTests();
            // Either form is accepted. The base-64 check also takes '*' for an unknown angle.
            eResult result = (tests.MinutiaRidgeFlowAnglesUncompressed(valueStr) || tests.Base64(valueStr, new List<char> { '*' })) ? eResult.Ok : eResult.Error;
            // In the uncompressed form each angle is two hex digits from 00 to B3, or XX when the
            // angle is unknown.
            string description = string.Format("The value present ({0}) must represent a series of angles for ridge flows. This can be uncompressed (represented by a series of hexadecimal values 00 through B3 or XX for unknown) or as base-64 containing asterisks for unknown values.",
                valueStr);
            return new Result(eLevel.L1, testName, result, description);
        }
    }

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_312_RWM_2011))]
    public class SubField_09_312_RWM_An2011 : ValueSubField 
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_312_RWM_An2011()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseSf">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_312_RWM_An2011(ISubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_312_RWM_2011())
        {
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            // Shared subfield checks run first, then the wavelength map check is appended.
            base.Test();
            this.Results.Add(this.ValueTest());

        }
        public Result ValueTest()
        {
            string testName = this.TestNameFormat("Value");
            string valueStr = this.GetValueString(false);
            RegExDataFormatTests tests = new RegExDataFormatTests();
            // Only one format is accepted here: there is no compressed alternative, unlike the
            // quality and flow maps.
            eResult result = tests.RidgeWavelengthMap(valueStr) ? eResult.Ok : eResult.Error;
            // Each entry is two decimal digits from 01 to 99; 00 is outside the stated range, and
            // XX marks an unknown value.
            string description = string.Format("The value present ({0}) must represent a series 2-character decimal values from 01 through 99 or XX for unknown values.",
                valueStr);
            return new Result(eLevel.L1, testName, result, description);
        }
    }

}
