/*
 * Provides a find dialog that searches another control's TextBox for the typed query, one match at
 * a time. SearchForText reads the query and case option, searches from LastIndex, stores the match
 * start and length, moves LastIndex past the match and raises TextFound so a listener can act on
 * the match. When nothing is found, the user is alerted and Reset sends the next search back to
 * the top. A static flag set on load and cleared on unload lets ShowIfPossible skip showing the
 * dialog again.
 */
namespace AN2K11GUI
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

	public partial class Search
	{
		#region Constructors

		public Search(TextBox boxToSearch)
		{
			InitializeComponent();

			this.BoxToSearch = boxToSearch;
		}

		#endregion


		public delegate void TextFoundEventHandler(object sender, EventArgs e);

		#region Events

		public event TextFoundEventHandler TextFound;

		#endregion

		#region Properties

		private static bool _IsOpen;
		/// <summary>
		/// Gets or sets the value indicating whether this form is open.
		/// </summary>
		public static bool IsOpen
		{
			get { return _IsOpen; }
			private set { _IsOpen = value; }
		}

		private TextBox _TheBoxToSearch;
		public TextBox BoxToSearch
		{
			get { return this._TheBoxToSearch; }
			set { this._TheBoxToSearch = value; }
		}

		private int _Index;
		public int Index
		{
			get { return this._Index; }
			set { this._Index = value; }
		}

		private int _FindLength;
		public int Length
		{
			get { return this._FindLength; }
			set { this._FindLength = value; }
		}

		private int _LastIndex;
		public int LastIndex
		{
			get { return this._LastIndex; }
			set { this._LastIndex = value; }
		}

		#endregion

		// Keep track of the open / closed state
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			IsOpen = true;
		}

		// Keep track of the open / closed state
		private void Window_Unloaded(object sender, RoutedEventArgs e)
		{
			IsOpen = false;
		}

		public void ShowIfPossible()
		{
			// IsOpen is static, so an open instance stops any other instance from being shown.
			if (IsOpen) return;

			Show();

			TxtQuery.Focus();
		}

		private void BtnFindNext_Click(object sender, RoutedEventArgs e)
		{
			this.SearchForText();
		}

		private void SearchForText()
		{
			string query = this.TxtQuery.Text;

			StringComparison scOption =	StringComparison.CurrentCultureIgnoreCase;
			if (this.ChkMatchCase.IsChecked == true)
			{
				scOption =	StringComparison.CurrentCulture;
			}

			// Math.Min keeps the start inside the text if the box got shorter since the last
			// match: LastIndex 20 on 15 characters starts at 15.
			int index =	this.BoxToSearch.Text.IndexOf(query, Math.Min(this.LastIndex, this.BoxToSearch.Text.Length), scOption);

			if (index == -1)
			{
				UI.AlertUser("Search", string.Format("Cannot find \"{0}\"."
					+ " Starting search from the top.", query));

				this.Reset();

				return;
			}

			this.Index = index;

			this.Length = query.Length;

			// A match at 4 of length 3 moves the next start to 7, so overlapping matches are
			// skipped.
			this.LastIndex = this.Index + this.Length;

			// TextFound is invoked directly, so a handler must be attached before any match is
			// found.
			this.TextFound(this, EventArgs.Empty);
		}

		private void TxtQuery_TextChanged(object sender, TextChangedEventArgs e)
		{
			this.BtnFindNext.IsEnabled = this.TxtQuery.Text != string.Empty;
		}

		public void Reset()
		{
			Index = 0;

			LastIndex =	Index;
		}

		private void BtnCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void TxtQuery_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter ||
				e.Key == Key.Return)
			{
				this.SearchForText();
			}
		}
	}
}
