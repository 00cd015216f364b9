/*
 * Holds the value type that a field's content is parsed as, paired with the test that checks it.
 * The parameterless constructor and public setters let XmlSerializer build and fill instances.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints
{
    public class ValueConstraints
    {
        private eValueType _valueType;
        private IValueTest _valueTest;

        public ValueConstraints()
        {
        }

        public ValueConstraints(eValueType valueType, IValueTest valueTest)
        {
            ValueType = valueType;
            ValueTest = valueTest;
        }

        public eValueType ValueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }

        /// <summary>
        /// XmlSerializer skips this property, so a deserialized instance carries only ValueType,
        /// and ValueTest stays null until code sets it.
        /// </summary>
        [XmlIgnore]
        public IValueTest ValueTest
        {
            get { return _valueTest; }
            set { _valueTest = value; }
        }
    }
}
