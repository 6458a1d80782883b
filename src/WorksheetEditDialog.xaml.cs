/*
 * A WPF dialog that shows a workbook through data binding and keeps its OK button enabled only
 * while both the name and result description boxes contain text. Pressing OK closes it with a true
 * result.
 */
namespace Work_From_Home_Planner
{
    using System.Windows;

    public partial class WorksheetEditDialog	: Window
    {
        /// <summary>
        /// Set this before the window loads, because OnLoaded copies it into DataContext only once.
        /// </summary>
        public Workbook CurrentWorkbook { get; set; }

        public WorksheetEditDialog()
        {
            InitializeComponent();
        }

        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            // When the dialog is opened with ShowDialog, setting DialogResult closes it and
            // returns true to the caller.
            DialogResult = true;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            DataContext = CurrentWorkbook;
            // Sets the OK button's state once at load, before any edit event has fired.
            CheckOKButtonStatus();
        }

        private void OnNameLostFocus(object sender, RoutedEventArgs e)
        {
            CheckOKButtonStatus();
        }

        private void OnNameTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            CheckOKButtonStatus();
        }

        private void OnResultTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            CheckOKButtonStatus();
        }

        private void OnResultLostFocus(object sender, RoutedEventArgs e)
        {
            CheckOKButtonStatus();
        }

        private void CheckOKButtonStatus()
        {
            // Text made only of spaces counts as filled; only an empty box disables OK.
            if (NameTextBox.Text == "" || ResultDescriptionTextBox.Text == "")
            {
                OKButton.IsEnabled = false;
            }
            else
            {
                OKButton.IsEnabled = true;
            }
        }
    }
}
