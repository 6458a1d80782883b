/*
 * Edits a single Action in a modal dialog. The caller sets CurrentAction before the window loads.
 * OnLoaded fills the category combo from the categories already stored and binds the window to the
 * action. OnOKClick writes the category back and closes with a true result. Every text, selection
 * and focus handler funnels into CheckOKButtonState, so OK is enabled only while both the name box
 * and the category combo hold text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Work_From_Home_Planner
{
    /// <summary>
    /// Interaction logic for ActionEditDialog.xaml
    /// </summary>
    public partial class ActionEditDialog
    {
        /// <summary>
        /// Entity context passed in by the caller, used only to list the existing categories.
        /// </summary>
        private readonly Work_From_Home_PlannerEntities _dc;

        public ActionEditDialog(Work_From_Home_PlannerEntities dc)
        {
            InitializeComponent();
            _dc = dc;
        }

        private void OnNameTextChanged(object sender, TextChangedEventArgs e)
        {
            CheckOKButtonState();
        }

        private void CheckOKButtonState()
        {
            if (NameTextBox.Text != "" && CategoryComboBox.Text != "")
            {
                OKButton.IsEnabled = true;
            }
            else
            {
                OKButton.IsEnabled = false;
            }
        }

        private void OnCategoryTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            CheckOKButtonState();
        }

        private void OnCategorySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo's Text still holds the previous choice while SelectionChanged runs, so the
            // check waits until the combo has updated it.
            Dispatcher.BeginInvoke(new System.Action(CheckOKButtonState));
        }

        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            // The category comes from the combo's Text, which holds either a listed item or newly
            // typed text.
            CurrentAction.Category = CategoryComboBox.Text;
            DialogResult = true;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // When CurrentAction is null, no categories are listed and nothing is bound.
            if (CurrentAction != null)
            {
                foreach (string category in _dc.Action.Select(a => a.Category).Distinct().OrderBy(c => c).ToArray())
                {
                    CategoryComboBox.Items.Add(category);
                }
                DataContext = CurrentAction;
                CategoryComboBox.Text = CurrentAction.Category;
            }

            CheckOKButtonState();
        }

        public Action CurrentAction { get; set; }

        private void OnNameLostFocus(object sender, RoutedEventArgs e)
        {
            CheckOKButtonState();
        }

        private void OnCategoryLostFocus(object sender, RoutedEventArgs e)
        {
            CheckOKButtonState();
        }
    }
}
