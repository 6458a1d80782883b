/*
 * Dialog for editing one name: the constructor argument fills the title and label, so "Workbook"
 * gives "Edit Workbook Name". OK sets DialogResult true, and ItemName reads and writes the text
 * box.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Work_From_Home_Planner {
	public partial class NameEditDialog : Window {
		
		// Constructor
		public NameEditDialog(string nameTypeText) {
			InitializeComponent();
			this.Title = String.Format("Edit {0} Name", nameTypeText);
			this.NameLabel.Content = String.Format("Enter {0} Name:", nameTypeText);
		}

		// Event Handlers
		private void OnOKClick(object sender, RoutedEventArgs e) {
			DialogResult = true;
		}

		// Public properties
		public string ItemName {
			get { return NameTextBox.Text; }
			set { NameTextBox.Text = value; }
		}
	}
}
