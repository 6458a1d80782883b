using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Work_From_Home_Planner {
	public partial class WorksheetItemEditDialog : Window {
		
		// Constructor
		public WorksheetItemEditDialog(Workbook currentWorkbook) {
			InitializeComponent();
			_currentWorkbook = currentWorkbook;
		}
		// Members
		private readonly Workbook _currentWorkbook;

		// Public Properties
		public WorkbookItem CurrentWorkbookItem {
			// Must be set before the dialog is shown. OnLoaded skips all setup when it is null,
			// and OnOKClick writes to it without checking.
			private get;
			set;
		}


		// Event Handlers
		private void OnNameTextChanged(object sender, TextChangedEventArgs e) {
			CheckOKButtonState();
		}

		private void OnNameLostFocus(object sender, RoutedEventArgs e) {
			CheckOKButtonState();
		}

		private void OnCategoryTextInput(object sender, TextCompositionEventArgs e) {
			CheckOKButtonState();
			PopulateApplyToCategoryCombo();
		}
		
		private void OnCategorySelectionChanged(object sender, SelectionChangedEventArgs e) {
			// The combo's Text still holds the previous choice while SelectionChanged runs, so both
			// wait until the combo has updated it.
			Dispatcher.BeginInvoke(new System.Action(() => {
				CheckOKButtonState();
				PopulateApplyToCategoryCombo();
			}));
		}

		private void OnCategoryLostFocus(object sender, RoutedEventArgs e) {
			CheckOKButtonState();
			PopulateApplyToCategoryCombo();
		}

		private void OnItemTypeSelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (e.AddedItems.Count > 0) {
				// The new type is taken from AddedItems because the combo's Text can still hold
				// the previous choice while SelectionChanged runs.
				PopulateApplyToCategoryCombo((string)((ComboBoxItem)e.AddedItems[0]).Content);
			}
		}

		private void OnOKClick(object sender, RoutedEventArgs e) {
			// Save category selection to item being edited - the other info is available in the pass-through
			CurrentWorkbookItem.Category = CategoryComboBox.Text;
			CurrentWorkbookItem.AppliesToCategory = AppliesToCategoryComboBox.Text;
			DialogResult = true;
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			if (CurrentWorkbookItem != null) {
				// Populate the category list from the current item list - the category is a simple text string, not a reference to another table
				foreach (String itemCategoryString in (from a in _currentWorkbook.WorkbookItem orderby a.Category select a.Category).Distinct().ToArray()) {
					CategoryComboBox.Items.Add(itemCategoryString);
				}

				// Bind this dialog to the selected item
				DataContext = CurrentWorkbookItem;

				// Populate the initial category
				CategoryComboBox.SelectedItem = CurrentWorkbookItem.Category;
				// This has to follow the category selection, because the list leaves out the
				// item's own category. It has to come before the target text is restored, because
				// repopulating clears the list.
				PopulateApplyToCategoryCombo();
				AppliesToCategoryComboBox.Text = CurrentWorkbookItem.AppliesToCategory;
			}

			// Make sure the OK button is in the correct state
			CheckOKButtonState();
		}

		// Private support methods
		private void CheckOKButtonState() {
			// OK button is only enabled when the name and category have been specified
			if ((NameTextBox.Text != "") && (CategoryComboBox.Text != "")) {
				OKButton.IsEnabled = true;
			}
			else {
				OKButton.IsEnabled = false;
			}
		}

		private void PopulateApplyToCategoryCombo() {
			PopulateApplyToCategoryCombo(ItemTypeComboBox.Text);
		}
		
		/// <summary>
		/// itemType is the content string of an ItemTypeComboBox entry. For "+" and "-" the list
		/// stays empty and disabled, so OK saves an empty target category.
		/// </summary>
		private void PopulateApplyToCategoryCombo(string itemType) {
			// Save the current selection
			string currentSelection = AppliesToCategoryComboBox.Text;

			// Depending on item type, the list of categories will be one of:
			// an empty list (not an arithmetic operation)
			// a list of all categories (for all arithmetic operations)
			AppliesToCategoryComboBox.Items.Clear();
			if ((itemType == "*") || (itemType == "/") || (itemType == "%") || (itemType == "=")) {
				AppliesToCategoryLabel.IsEnabled = true;
				AppliesToCategoryComboBox.IsEnabled = true;

				// The empty choice is not allowed for "=" as the item is being multiplied and added to itself!
				if (itemType != "=") {
					AppliesToCategoryComboBox.Items.Add("");
				}

				// Populate the category list from the current item list, excluding the item being edited (so an item can't modify itself)
				foreach (String itemCategoryString in (from a in _currentWorkbook.WorkbookItem where (a.Category != CategoryComboBox.Text) orderby a.Category select a.Category).Distinct().ToArray()) {
					// Don't show "blank" categories
					if (!string.IsNullOrEmpty(itemCategoryString)){
						AppliesToCategoryComboBox.Items.Add(itemCategoryString);
					}
				}
				
				// Restore the selection
				AppliesToCategoryComboBox.SelectedItem = currentSelection;

				// If there is no selection now (e.g. the category has been changed so the original selection doesn't exist) use the blank (i.e. first) entry
				if (AppliesToCategoryComboBox.SelectedIndex == -1 ){
					// For "=" there is no blank entry, so index 0 selects the alphabetically first
					// other category.
					AppliesToCategoryComboBox.SelectedIndex = 0;
				}
			}
			else {
				AppliesToCategoryLabel.IsEnabled = false;
				AppliesToCategoryComboBox.IsEnabled = false;
			}
		}
	}
}
