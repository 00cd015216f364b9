/*
 * Field of user-defined quality scores in record type 16, holding one to nine subfields of three
 * items each. When the field has that shape, RefineInfoItems replaces each subfield's items with
 * QVU, QAV and QAP wrappers. It does this at copy time and again before Test. Test then adds a
 * subfield-count check and runs TestInfoItems.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
	public class Field_16_024 : Field
	{
		#region Properties
		
		/// <summary>
		/// True only for one to nine subfields that each have exactly three items. For example, two
		/// subfields holding three and two items give false, and so do zero or ten subfields.
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				//  Check each SubField to make sure there are only 3 InfoItems
				if ( ( SubFields.Count >= 1 ) && ( SubFields.Count <= 9 ) )
				{
					foreach ( SubField subField in SubFields )
						if ( subField.InformationItems.Count != 3 )
							return false;
					return true;
				}
				else
					return false;
			}
		}
		#endregion

		#region Creators
		
		public Field_16_024()
			: base()
		{}

		public Field_16_024( Field baseField )
			: base( (IField)baseField )
		{
			//  Mnemonic, Name, Description
			Name            = "User-Defined Testing Image Quality Scores";
			Abbreviation    = "UQS";
			Condition       = eCondition.Unknown;
			RefineInfoItems();
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// A field without proper shape is left untouched, so its items stay generic rather than
		/// throwing on a short subfield.
		/// </summary>
		private void RefineInfoItems()
		{
			//  Check for proper shape.
			if ( ProperShape == false )
				return;

			//	Loop through each SubField - Index 0 - N-1.
			foreach ( SubField subField in SubFields )
			{
				//  Configure each InformationItem within the SubField.
				subField.InformationItems[0] = (InformationItem)( new QVU( subField.InformationItems[0] ) );
				subField.InformationItems[1] = (InformationItem)( new QAV( subField.InformationItems[1] ) );
				subField.InformationItems[2] = (InformationItem)( new QAP( subField.InformationItems[2] ) );
			}
		}

		public override void Test()
		{
			// Refining first lets TestInfoItems see the typed wrappers even if the subfields
			// changed after construction.
			RefineInfoItems();
			base.Test();

			//  SUBFIELD LEVEL TESTS
			Results.Add( FieldLevelTests.SubFieldCountRange( this, 1, 9 ) );

			//  INFORMATIONITEM LEVEL TESTS
			TestInfoItems();
			return;
		}
		#endregion
	}
}
