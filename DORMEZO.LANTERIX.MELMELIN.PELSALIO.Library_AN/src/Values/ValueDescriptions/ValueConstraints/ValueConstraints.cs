/*
 * Pairs a value type with the test run against values of that type; XML serialization keeps only
 * the type because the test is marked XmlIgnore.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints
{
	public class ValueConstraints
	{
		#region Constructors and Destructors
		public ValueConstraints() { }
		public ValueConstraints(eValueType valueType, IValueTest valueTest)
		{
			ValueType = valueType;
			ValueTest = valueTest;
		}
		#endregion Constructors and Destructors


		#region Properties
		[System.Xml.Serialization.XmlIgnore]
		public IValueTest ValueTest { get; set; }

		public eValueType ValueType { get; set; }
		#endregion Properties
	}
}
