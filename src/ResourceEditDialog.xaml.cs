using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.IO;

namespace Work_From_Home_Planner {
	public partial class ResourceEditDialog : Window {
		
		// Constructor
		public ResourceEditDialog(Work_From_Home_PlannerEntities dc) {
			InitializeComponent();

			_dc = dc;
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
		}
		
		private void OnCategorySelectionChanged(object sender, SelectionChangedEventArgs e) {
			// The combo's Text still holds the previous choice while SelectionChanged runs, so the
			// check waits until the combo has updated it.
			Dispatcher.BeginInvoke(new System.Action(CheckOKButtonState));
		}

		private void OnCategoryLostFocus(object sender, RoutedEventArgs e) {
			CheckOKButtonState();
		}

		private void OnImageButtonClick(object sender, RoutedEventArgs e) {
			// Get the Image in the Picture Button (which is in the button)
			Image editImage = ImageButton.Template.FindName("Picture", ImageButton) as Image;
			if (editImage != null) {
				// Create image dialog
				ImageDialog imageDialog = new ImageDialog { Owner = Application.Current.MainWindow, Image = editImage.Source as BitmapSource};
				if (imageDialog.ShowDialog().Value) {
					// Update the Icon member with the new value
					if (imageDialog.Image != null) {
						ByteArrayToImageSourceConverter converter = new ByteArrayToImageSourceConverter();
						CurrentResource.Icon = (byte[])converter.ConvertBack(imageDialog.Image, typeof(byte[]), null,
																 System.Globalization.CultureInfo.CurrentCulture);
					}
					else {
						// Clear the icon to get back to the auto-generated one based on the Resource name
						System.Random random = new System.Random();
						// A single byte marks "no picture". The converter uses it only to choose
						// the generated icon's colour. Next(255) gives 0 to 254.
						CurrentResource.Icon = new byte[] { (byte)random.Next(255) };
					}
				}
			}
		}

		private void OnOKClick(object sender, RoutedEventArgs e) {
			// Convert the FlowDocument to a Stream then to an array of bytes to put into the Notes [binarydata] field
			TextRange range = new TextRange(ResourceNotesTextBox.Document.ContentStart, ResourceNotesTextBox.Document.ContentEnd);
			MemoryStream ms = new MemoryStream();
			// XamlPackage here must match the format passed to Load in OnLoaded, or saved notes
			// cannot be read back.
			range.Save(ms, System.Windows.DataFormats.XamlPackage);
			CurrentResource.Notes = ms.ToArray();

			// Save category selection to item being edited - the other info is available in the pass-through
			CurrentResource.Category = CategoryComboBox.Text;
			DialogResult = true;
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			if(CurrentResource != null) {
				// Populate the category list from the Resource list
				foreach (String resourceCategoryString in (from r in _dc.Resource select r.Category).Distinct().OrderBy(c => c).ToArray()) {
					CategoryComboBox.Items.Add(resourceCategoryString);
				}

				DataContext = CurrentResource;

				// Show the current category
				CategoryComboBox.Text = CurrentResource.Category;

				// Show the notes
				TextRange range = new TextRange(ResourceNotesTextBox.Document.ContentStart, ResourceNotesTextBox.Document.ContentEnd);
				if (CurrentResource.Notes != null) {
					// The FlowDocument is stored as a stream of bytes in the database [binarydata] field, so convert it to that format
					try {
						range.Load(new MemoryStream(CurrentResource.Notes), System.Windows.DataFormats.XamlPackage);
					}
					catch (Exception) {
						// Just ignore it if it won't convert
						ResourceNotesTextBox.Document.Blocks.Clear();
					}
				}
			}
			CheckOKButtonState();
		}

		private void CheckOKButtonState() {
			// OK button is only enabled when the name and category have been specified
			if ((NameTextBox.Text != "") && (CategoryComboBox.Text != "")) {
				OKButton.IsEnabled = true;
			}
			else {
				OKButton.IsEnabled = false;
			}
		}
		
		// Members
		private Work_From_Home_PlannerEntities _dc;

		// Public Persistent Properties
		public Resource CurrentResource {
			// Must be set before the dialog is shown. OnOKClick and the icon button write to it
			// without a null check.
			get;
			set;
		}
	}
}
