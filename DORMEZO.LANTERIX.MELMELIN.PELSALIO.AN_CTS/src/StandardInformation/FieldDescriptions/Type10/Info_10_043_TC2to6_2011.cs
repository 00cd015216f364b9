namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_10_043_TC2to6_2011 : Info_10_043_TC1_2011
    {
        #region Fields

        private uint _infoItemNum;

        #endregion

        #region Constructors

        /// <summary>
        /// InfoItemNum keeps its default of zero here. Only the uint constructor assigns it.
        /// </summary>
        public Info_10_043_TC2to6_2011()
        {
        }

        /// <summary>
        /// Values outside 2 to 6 fall back to 2. For example, new(4) gives TC4, while new(0) or
        /// new(9) gives TC2.
        /// </summary>
        public Info_10_043_TC2to6_2011(uint num)
        {
            InfoItemNum = 2;
            if ((num >= 2) && (num <= 6))
                InfoItemNum = num;
        }

        #endregion

        #region Properties

        [XmlIgnore]
        private uint InfoItemNum
        {
            get
            {
                return _infoItemNum;
            }
            set
            {
                _infoItemNum = value;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return string.Format("TC{0}", InfoItemNum);
            }
        }

        /// <summary>
        /// Colour codes after the first are optional, unlike TC1.
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return string.Format(@"Tattoo Color Code {0}", InfoItemNum);
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
