using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using Media = System.Windows.Media;
using System.Windows.Documents;
using System.Linq;

using System.IO;
using System.Diagnostics;
using System.Printing;
using System.Windows.Xps;
using System.Data.Objects;
using System.Windows.Data;
using System.Net;
using System.Text;

namespace Work_From_Home_Planner {

  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window {
    private readonly Work_From_Home_PlannerEntities _dc = new Work_From_Home_PlannerEntities();
    private delegate void NoArgDelegate();

    public MainWindow() {
      InitializeComponent();
    }

    private void OnLoaded(object sender, RoutedEventArgs e) {
      PopulateGoalTab();
      PopulateActionTab();
      PopulateWorkbookTab();
      PopulateBizPlanTab();
      PopulateBizOpTab();
      PopulateResourceTab();

#if !DEBUG
      //Show mailing list form & tabulate installation stats for first run.
      if (Work_From_Home_Planner.Properties.Settings.Default.FirstRun) {
        PromptUserToJoinMailingList();

        Work_From_Home_Planner.Properties.Settings.Default.FirstRun = false;
        Work_From_Home_Planner.Properties.Settings.Default.Save();

        var caller = new NoArgDelegate(CallInstallTracker);
        //Run the web service call in the background
        caller.BeginInvoke(null, null);
      }
#endif
    }
    private void PromptUserToJoinMailingList() {
      var mailingListDialog = new MailingListDialog {
        Owner = this
      };
      mailingListDialog.ShowDialog();
    }

    private void PopulateBizOpTab() {
      foreach (var bizop in _dc.BizOp)
        BizOpsListBox.Items.Add(bizop);

      if (BizOpsListBox.Items.Count > 0)
        BizOpsListBox.SelectedIndex = 0;
      else
        BizOpDetailsPanel.Visibility = Visibility.Collapsed;
    }

    private void OnAddBizOpClick(object sender, RoutedEventArgs e) {
      var nameDialog = new NameEditDialog("New Business Opportunity") { Owner = this };
      var result = nameDialog.ShowDialog();
      if (result.HasValue && result.Value) {
        var random = new Random();
        var bizOp = new BizOp {
          BizOpID = Guid.NewGuid(),
          Name = nameDialog.ItemName,
          URL = "",
          Notes = null,
          Icon = new[] { (byte)random.Next(255) }
        };
        _dc.AddToBizOp(bizOp);
        _dc.SaveChanges();
        BizOpsListBox.Items.Add(bizOp);
        BizOpsListBox.SelectedItem = bizOp;
      }
    }

    private void OnDeleteBizOpClick(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        if (MessageBox.Show("Are you sure that you want to delete the selected business opportunity? This cannot be undone!", "Delete Business Opportunity", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
          _dc.DeleteObject(currentBizOp);
          _dc.SaveChanges();
          BizOpsListBox.Items.Remove(currentBizOp);
        }
      } else
        MessageBox.Show("No Business Opportunity Selected");
    }

    private void OnBizOpNameClick(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))) {
          var nameDialog = new NameEditDialog("Business Opportunity") { Owner = this, ItemName = currentBizOp.Name };
          var result = nameDialog.ShowDialog();
          if (result.HasValue && result.Value) {
            currentBizOp.Name = nameDialog.ItemName;
            BizOpNameButton.Content = currentBizOp.Name;
            _dc.SaveChanges();
          }
        } else
          LaunchURL(currentBizOp.URL);
      }
    }

    static void LaunchURL(string url) {
      try {
        var escapedurl = url;
        if (escapedurl != "" && !escapedurl.StartsWith("http", true, System.Globalization.CultureInfo.CurrentCulture))
          escapedurl = string.Format("http://{0}", escapedurl);
        var testfororiginalurl = new Uri(escapedurl);
        Process.Start(escapedurl);
      }
      catch (UriFormatException formatException) {
        MessageBox.Show("Invalid URL Supplied:\r\n" + formatException.Message, "Error Launching URL", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    private void OnBizOpURLGoClick(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null)
        LaunchURL(currentBizOp.URL);
    }

    private void OnBizOpURLLostFocus(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        currentBizOp.URL = BizOpURLTextBox.Text;
        _dc.SaveChanges();
      }
    }

    private void OnBizOpNotesLostFocus(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        var bizOpNotes = new TextRange(BizOpNotesTextBox.Document.ContentStart, BizOpNotesTextBox.Document.ContentEnd);
        var memStream = new MemoryStream();
        bizOpNotes.Save(memStream, System.Windows.DataFormats.XamlPackage);
        currentBizOp.Notes = memStream.ToArray();
        _dc.SaveChanges();
      }
    }

    private void OnBizOpListSelectionChanged(object sender, SelectionChangedEventArgs e) {
      PopulateBizOpElements();
    }

    private void PopulateBizOpElements() {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        BizOpDetailsPanel.Visibility = Visibility.Visible;
        BizOpNameButton.Content = currentBizOp.Name;
        BizOpImageButton.DataContext = currentBizOp;
        BizOpURLTextBox.Text = currentBizOp.URL;
        var bizOpNotes = new TextRange(BizOpNotesTextBox.Document.ContentStart, BizOpNotesTextBox.Document.ContentEnd);
        if (currentBizOp.Notes != null) {
          try {
            bizOpNotes.Load(new MemoryStream(currentBizOp.Notes), System.Windows.DataFormats.XamlPackage);
          }
          catch (Exception) {
            BizOpNotesTextBox.Document.Blocks.Clear();
          }
        } else
          BizOpNotesTextBox.Document.Blocks.Clear();
      } else
        BizOpDetailsPanel.Visibility = Visibility.Collapsed;
    }

    private void OnBizOpImageClick(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp != null) {
        if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))) {
          var pictureImage = BizOpImageButton.Template.FindName("Picture", BizOpImageButton) as Image;
          if (pictureImage != null) {
            var imageDialog = new ImageDialog {
              Owner = Application.Current.MainWindow,
              Image = pictureImage.Source as System.Windows.Media.Imaging.BitmapSource
            };
            if (imageDialog.ShowDialog().Value) {
              if (imageDialog.Image != null) {
                var converter = new ByteArrayToImageSourceConverter();
                currentBizOp.Icon = (byte[])converter.ConvertBack(imageDialog.Image, typeof(byte[]), null, System.Globalization.CultureInfo.CurrentCulture);
                _dc.SaveChanges();
              } else {
                var random = new Random();
                currentBizOp.Icon = new[] { (byte)random.Next(255) };
              }
              BizOpImageButton.DataContext = currentBizOp;
            }
          }
        } else
          LaunchURL(currentBizOp.URL);
      }
    }

    private void OnAddResourceClick(object sender, RoutedEventArgs e) {
      var random = new Random();
      var newResource = new Resource {
        ResourceID = Guid.NewGuid(),
        Name = "",
        Category = "",
        URL = "",
        Icon = new[] { (byte)random.Next(255) }
      };
      var editResourceDialog = new ResourceEditDialog(_dc) { CurrentResource = newResource, Owner = this };
      var result = editResourceDialog.ShowDialog();
      if (result != null && result.Value) {
        _dc.AddToResource(newResource);
        _dc.SaveChanges();
        PopulateResourceTab();
      }
    }

    private void OnDeleteResourceClick(object sender, RoutedEventArgs e) {
      var resource = ResourcesListBox.SelectedItem as Resource;
      if (resource != null) {
        if (MessageBox.Show("Are you sure that you want to delete the selected resource? This cannot be undone!", "Delete Resource", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
          _dc.DeleteObject(resource);
          _dc.SaveChanges();
          PopulateResourceTab();
        }
      } else
        MessageBox.Show("No Resource Selected!");
    }

    private void OnEditResourceClick(object sender, RoutedEventArgs e) {
      var currentResource = ResourcesListBox.SelectedItem as Resource;
      if (currentResource != null) {
        var resource = new Resource {
          ResourceID = currentResource.ResourceID,
          Category = currentResource.Category,
          Icon = currentResource.Icon == null ? null : currentResource.Icon.Clone() as byte[],
          Name = currentResource.Name,
          URL = currentResource.URL,
          Notes = currentResource.Notes == null ? null : currentResource.Notes.Clone() as byte[]
        };
        var editResourceDialog = new ResourceEditDialog(_dc) { CurrentResource = resource, Owner = this };
        var result = editResourceDialog.ShowDialog();
        if (result != null && result.Value) {
          currentResource.Category = resource.Category;
          currentResource.Icon = resource.Icon == null ? null : resource.Icon.Clone() as byte[];
          currentResource.Name = resource.Name;
          currentResource.URL = resource.URL;
          currentResource.Notes = resource.Notes == null ? null : resource.Notes.Clone() as byte[];
          _dc.SaveChanges();
          ((ListCollectionView)ResourcesListBox.ItemsSource).Refresh();
        }
      } else
        MessageBox.Show("No Resource Selected!");
    }

    private void PopulateResourceTab() {
      var catView = new ListCollectionView(_dc.Resource.OrderBy(r => r.Category).ToList());
      catView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
      ResourcesListBox.ItemsSource = catView;
    }

    private void OnResourceTitleClick(object sender, RoutedEventArgs e) {
      var url = (sender as Button).Tag as string;
      if (!string.IsNullOrEmpty(url))
        LaunchURL(url);
    }

    private void PopulateBizPlanTab() {
      BizPlanListBox.ItemsSource = _dc.BusinessPlan.OrderBy(bp => bp.Order);
    }

    private void OnBizPlanItemMoveDownClick(object sender, RoutedEventArgs e) {
      var planSection = (BusinessPlan)(sender as Button).Tag;
      var downOne = _dc.BusinessPlan.Where(bp => bp.Order > planSection.Order).OrderBy(bp => bp.Order).FirstOrDefault();
      if (downOne != null) {
        downOne.Order = planSection.Order;
        planSection.Order = planSection.Order + 1;
        _dc.SaveChanges();
        PopulateBizPlanTab();
      }
    }

    private void OnBizPlanItemMoveUpClick(object sender, RoutedEventArgs e) {
      var planSection = (BusinessPlan)(sender as Button).Tag;
      var upOne = _dc.BusinessPlan.Where(bp => bp.Order < planSection.Order).OrderByDescending(bp => bp.Order).FirstOrDefault();
      if (upOne != null) {
        planSection.Order = upOne.Order;
        upOne.Order = upOne.Order + 1;
        _dc.SaveChanges();
        PopulateBizPlanTab();
      }
    }

    private void OnBizPlanItemDeleteClick(object sender, RoutedEventArgs e) {
      var planSection = (BusinessPlan)(sender as Button).Tag;
      if (MessageBox.Show("Are you sure that you want to delete this business plan section? This action cannot be undone!", "Delete Business Plan Section", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
        _dc.DeleteObject(planSection);
        _dc.SaveChanges();
        PopulateBizPlanTab();
      }
    }

    private void OnAddBizPlanSectionButtonClick(object sender, RoutedEventArgs e) {
      var nameDialog = new NameEditDialog("Business Plan Section");
      var result = nameDialog.ShowDialog();
      if (result.HasValue && result.Value) {
        var newPlanSection = new BusinessPlan {
          SectionID = Guid.NewGuid(),
          SectionTitle = nameDialog.ItemName,
          Order = _dc.BusinessPlan.Any() ? _dc.BusinessPlan.Max(bp => bp.Order) + 1 : 0
        };
        _dc.AddToBusinessPlan(newPlanSection);
        _dc.SaveChanges();
        PopulateBizPlanTab();
        BizPlanListBox.ScrollIntoView(newPlanSection);
      }
    }

    private void OnBizPlanSectionNameClick(object sender, RoutedEventArgs e) {
      var planSection = (BusinessPlan)(sender as Button).Tag;
      var nameDialog = new NameEditDialog("Business Plan Section") { Owner = this, ItemName = planSection.SectionTitle };
      var result = nameDialog.ShowDialog();
      if (result.HasValue && result.Value) {
        planSection.SectionTitle = nameDialog.ItemName;
        _dc.SaveChanges();
      }
    }

    private void OnBizPlanItemRichTextBoxLostFocus(object sender, RoutedEventArgs e) {
      var planSectionTextBox = (RichTextBox)sender;
      var planSection = (BusinessPlan)planSectionTextBox.Tag;
      var bizPlanXamlFlowData = new TextRange(planSectionTextBox.Document.ContentStart, planSectionTextBox.Document.ContentEnd);

      var memStream = new MemoryStream();
      bizPlanXamlFlowData.Save(memStream, System.Windows.DataFormats.XamlPackage);
      planSection.SectionText = memStream.ToArray();
      _dc.SaveChanges();
    }

    private void OnBizPlanItemRichTextBoxLoaded(object sender, RoutedEventArgs e) {
      var planSectionTextBox = (RichTextBox)sender;
      var planSection = (BusinessPlan)planSectionTextBox.Tag;
      var bizPlanXamlFlowData = new TextRange(planSectionTextBox.Document.ContentStart, planSectionTextBox.Document.ContentEnd);
      if (planSection.SectionText != null) {
        try {
          bizPlanXamlFlowData.Load(new MemoryStream(planSection.SectionText), DataFormats.XamlPackage);
        }
        catch (Exception) {
          planSectionTextBox.Document.Blocks.Clear(); //Why can't I load some things with this? I don't know, but the user is not displeased.             
        }
      } else
        planSectionTextBox.Document.Blocks.Clear();
    }

    private void PopulateActionTab() {
      var actionList = new ListCollectionView(_dc.Action.OrderBy(a => a.Category).ToList());
      actionList.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
      ActionListBox.ItemsSource = actionList;
    }

    private void OnAddActionClick(object sender, RoutedEventArgs e) {
      var newAction = new Action { ActionID = Guid.NewGuid(), ActionName = "", Category = "" };
      var editActionDialog = new ActionEditDialog(_dc) { CurrentAction = newAction, Owner = this };
      var result = editActionDialog.ShowDialog();
      if (result != null && result.Value) {
        _dc.AddToAction(newAction);
        _dc.SaveChanges();
        PopulateActionTab();
      }
    }

    private void OnActionClick(object sender, RoutedEventArgs e) {
      var action = (sender as Button).Tag as Action;
      if (action != null) {
        var editAction = new Action { ActionID = action.ActionID, Category = action.Category, ActionName = action.ActionName };
        var editActionDialog = new ActionEditDialog(_dc) { CurrentAction = editAction, Owner = this };
        var result = editActionDialog.ShowDialog();
        if (result != null && result.Value) {
          action.Category = editAction.Category;
          action.ActionName = editAction.ActionName;
          _dc.SaveChanges();
          ((ListCollectionView)ActionListBox.ItemsSource).Refresh();
        }
      }
    }

    private void OnActionCompleteClick(object sender, RoutedEventArgs e) {
      var action = (sender as Button).Tag as Action;
      if (action != null) {
        _dc.DeleteObject(action);
        _dc.SaveChanges();
        PopulateActionTab();
      }
    }

    private void OnAddWorksheetClick(object sender, RoutedEventArgs e) {
      var newWorkbook = new Workbook { WorkbookID = Guid.NewGuid(), WorkbookName = "", ResultName = "Total", WorkbookDescription = "" };
      var editWorksheetDialog = new WorksheetEditDialog { CurrentWorkbook = newWorkbook, Owner = this };
      var result = editWorksheetDialog.ShowDialog();
      if (result != null && result.Value) {
        _dc.AddToWorkbook(newWorkbook);
        _dc.SaveChanges();
        PopulateWorkbookTab();
        FinanceWorksheetsTabControl.SelectedItem = newWorkbook;
      }
    }

    private void PopulateWorkbookTab() {
      FinanceWorksheetsTabControl.Items.Clear();
      foreach (var workbook in _dc.Workbook) {
        FinanceWorksheetsTabControl.Items.Add(workbook);
      }
    }

    private void OnAddWorksheetItemClick(object sender, RoutedEventArgs e) {
      var currentWorkbook = FinanceWorksheetsTabControl.SelectedItem as Workbook;
      if (currentWorkbook != null) {
        var newWorkbookItem = new WorkbookItem {
          WorkbookItemID = Guid.NewGuid(),
          ItemName = "",
          Workbook = currentWorkbook,
          Category = "",
          ItemType = "+",
          ItemValue = 0M
        };
        var editWorksheetItemDialog = new WorksheetItemEditDialog(currentWorkbook) { CurrentWorkbookItem = newWorkbookItem, Owner = this };
        var result = editWorksheetItemDialog.ShowDialog();
        if (result != null && result.Value) {
          _dc.AddToWorkbookItem(newWorkbookItem);
          _dc.SaveChanges();
          var worksheetList = (sender as Control).Tag as ListBox;
          PopulateWorksheetItemsList(worksheetList);
        } else
          _dc.DeleteObject(newWorkbookItem);
      }
    }

    private void OnDeleteWorksheetItemClick(object sender, RoutedEventArgs e) {
      var worksheetList = (sender as Control).Tag as ListBox;
      if (worksheetList != null) {
        var workbookItem = worksheetList.SelectedItem as WorkbookItem;
        if (workbookItem == null) {
          MessageBox.Show("No workbook item selected!", "Delete Workbook Item");
          return;
        }

        if (MessageBox.Show("Are you sure that you want to delete the current workbook item? This cannot be undone!", "Delete Workbook Item", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
          _dc.DeleteObject(workbookItem);
          _dc.SaveChanges();
          PopulateWorksheetItemsList(worksheetList);
        }
      }
    }

    private void OnWorkbookNameButtonClick(object sender, RoutedEventArgs e) {
      var workbook = (sender as Button).Tag as Workbook;
      if (workbook != null) {
        var editWorkbook = new Workbook { WorkbookID = workbook.WorkbookID, WorkbookName = workbook.WorkbookName, WorkbookDescription = workbook.WorkbookDescription, ResultName = workbook.ResultName };
        var editWorksheetDialog = new WorksheetEditDialog { CurrentWorkbook = editWorkbook, Owner = this };
        var result = editWorksheetDialog.ShowDialog();
        if (result != null && result.Value) {
          workbook.WorkbookName = editWorkbook.WorkbookName;
          workbook.WorkbookDescription = editWorkbook.WorkbookDescription;
          workbook.ResultName = editWorkbook.ResultName;
          _dc.SaveChanges();
        }
      }
    }

    private void OnWorksheetItemNameClick(object sender, RoutedEventArgs e) {
      var workbookItem = (sender as Button).Tag as WorkbookItem;
      if (workbookItem != null) {
        var editWorkbookItem = new WorkbookItem {
          WorkbookItemID = workbookItem.WorkbookItemID,
          ItemName = workbookItem.ItemName,
          Category = workbookItem.Category,
          ItemType = workbookItem.ItemType,
          AppliesToCategory = workbookItem.AppliesToCategory
        };
        var workbookItemEditDialog = new WorksheetItemEditDialog(workbookItem.Workbook) { CurrentWorkbookItem = editWorkbookItem, Owner = this };
        var result = workbookItemEditDialog.ShowDialog();
        if (result != null && result.Value) {
          workbookItem.ItemName = editWorkbookItem.ItemName;
          workbookItem.Category = editWorkbookItem.Category;
          workbookItem.ItemType = editWorkbookItem.ItemType;
          workbookItem.AppliesToCategory = editWorkbookItem.AppliesToCategory;
          _dc.SaveChanges();
          ListBox worksheetList = null;
          var parent = Media.VisualTreeHelper.GetParent(sender as Button);
          while (worksheetList == null && parent != null) {
            worksheetList = parent as ListBox;
            parent = Media.VisualTreeHelper.GetParent(parent);
          }

          if (worksheetList != null)
            PopulateWorksheetItemsList(worksheetList);
        }
      }
    }

    private void CalculateWorksheetResult() {
      var worksheet = FinanceWorksheetsTabControl.SelectedItem as Workbook;
      if (worksheet != null) {
        //Get the categories that are applied to this category so that we find the starting point for the calculation
        var referencedCategories = worksheet.WorkbookItem.Select(wi => wi.AppliesToCategory).Distinct().ToArray();
        //Find out which categories don't apply to other categories i.e. which ones are our starting points
        //We need this extra bit because we want to ignore empty categories.
        var untargeted = worksheet.WorkbookItem.Where(wi => !referencedCategories.Contains(wi.Category)).Select(wi => wi.Category).Distinct().ToArray();
        var result = 0M;
        worksheet.ResultError = "";
        _calculatedCategories = new List<string>();
        foreach (var category in untargeted) {
          result += CalculateCategory(worksheet, category);
        }
        //If we stopped due to an error, don't bother continuing the calculation, the user needs to sort out the errors before it's going to compute properly. 
        if (string.IsNullOrEmpty(worksheet.ResultError)) {
          //We need to factor in all the modifiers that aren't applied to a category since they are the first to get processed.
          foreach (var item in worksheet.WorkbookItem.Where(wi => (wi.ItemType == "*" || wi.ItemType == "/" || wi.ItemType == "%") && string.IsNullOrEmpty(wi.AppliesToCategory))) {
            switch (item.ItemType) {
              case "*":
                result *= item.ItemValue;
                break;
              case "/":
                if (item.ItemValue == 0M)
                  worksheet.ResultError = "Divide By Zero!";
                else
                  result /= item.ItemValue;
                break;
              case "%": //Building a percent of 100 in is probably not useful, but we're covering all the bases in case it is
                result = (result * item.ItemValue) / 100M;
                break;
            }
          }
        }

        worksheet.ResultValue = string.IsNullOrEmpty(worksheet.ResultError) ? result : 0M;
      }
    }

    private decimal CalculateCategory(Workbook currentWorkbook, string category) {
      var categorySum = 0M;
      if (_calculatedCategories.Contains(category)) {
        currentWorkbook.ResultError = "Category Reference Error!";
      } else if (string.IsNullOrEmpty(currentWorkbook.ResultError)) {
        _calculatedCategories.Add(category);
        foreach (var item in currentWorkbook.WorkbookItem.Where(wi => wi.Category == category)) {
          switch (item.ItemType) {
            case "+":
              categorySum += item.ItemValue;
              break;
            case "-":
              categorySum -= item.ItemValue;
              break;
            case "=":
              categorySum += CalculateCategory(currentWorkbook, item.AppliesToCategory);
              break;
            case "*":
              if (!string.IsNullOrEmpty(item.AppliesToCategory))
                categorySum += (CalculateCategory(currentWorkbook, item.AppliesToCategory) * item.ItemValue);
              break;
            case "/":
              if (!string.IsNullOrEmpty(item.AppliesToCategory)) {
                if (item.ItemValue == 0M)
                  currentWorkbook.ResultError = "Divide By Zero!";
                else
                  categorySum += (CalculateCategory(currentWorkbook, item.AppliesToCategory) / item.ItemValue);
              }
              break;
            case "%":
              if (!string.IsNullOrEmpty(item.AppliesToCategory))
                categorySum += (CalculateCategory(currentWorkbook, item.AppliesToCategory) * item.ItemValue) / 100M;
              break;
          }
        }
        _calculatedCategories.Remove(category);
      }

      return categorySum;
    }

    private void OnDeleteWorksheetClick(object sender, RoutedEventArgs e) {
      var currentWorkbook = FinanceWorksheetsTabControl.SelectedItem as Workbook;
      if (currentWorkbook == null) {
        MessageBox.Show("No Worksheet To Delete!", "Delete Worksheet", MessageBoxButton.OK, MessageBoxImage.Warning);
        return;
      }
      if (MessageBox.Show("Are you sure that you want to delete the current worksheet? This cannot be undone and all of the data on that sheet will be lost!", "Delete Worksheet", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
        foreach (var wi in _dc.WorkbookItem.Where(wi => wi.Workbook.WorkbookID == currentWorkbook.WorkbookID)) {
          _dc.DeleteObject(wi);
        }
        _dc.DeleteObject(currentWorkbook);
        _dc.SaveChanges();
        PopulateWorkbookTab();
        if (FinanceWorksheetsTabControl.Items.Count > 0)
          FinanceWorksheetsTabControl.SelectedIndex = 0;
      }
    }

    private void OnWorksheetItemsListDCChanged(object sender, DependencyPropertyChangedEventArgs e) {
      var worksheetItemsList = sender as ListBox;
      PopulateWorksheetItemsList(worksheetItemsList);

    }

    private void OnWorksheetItemsListLoaded(object sender, RoutedEventArgs e) {
      var worksheetItemsList = sender as ListBox;
      PopulateWorksheetItemsList(worksheetItemsList);
    }

    private void PopulateWorksheetItemsList(ItemsControl worksheetItemsList) {
      var currentWorkbook = worksheetItemsList.DataContext as Workbook;
      if (currentWorkbook != null) {
        currentWorkbook.WorkbookItem.Load(MergeOption.OverwriteChanges);
        var itemCatView = new ListCollectionView(currentWorkbook.WorkbookItem.OrderBy(r => r.Category).ToList());
        itemCatView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
        worksheetItemsList.ItemsSource = itemCatView;
        CalculateWorksheetResult();
      }
    }

    private void OnWorksheetItemValueSourceUpdated(object sender, DataTransferEventArgs e) {
      _dc.SaveChanges();
      CalculateWorksheetResult();
    }

    private void OnAddGoalClick(object sender, RoutedEventArgs e) {
      var nameDialog = new NameEditDialog("Goal") { ItemName = "", Owner = this };
      var result = nameDialog.ShowDialog();
      if (result != null && result.Value) {
        var goal = new Goal { GoalID = Guid.NewGuid(), GoalTitle = nameDialog.ItemName };
        _dc.AddToGoal(goal);
        _dc.SaveChanges();
        PopulateGoalTab();
      }
    }

    private void PopulateGoalTab() {
      GoalListBox.Items.Clear();
      foreach (var goal in _dc.Goal) {
        GoalListBox.Items.Add(goal);
      }
    }

    private void OnGoalTitleClick(object sender, RoutedEventArgs e) {
      var goal = (sender as Button).Tag as Goal;
      if (goal != null) {
        var nameDialog = new NameEditDialog("Goal") { Owner = this, ItemName = goal.GoalTitle };
        var result = nameDialog.ShowDialog();
        if (result != null && result.Value) {
          goal.GoalTitle = nameDialog.ItemName;
          _dc.SaveChanges();
        }
      }
    }

    private void OnDeleteGoalClick(object sender, RoutedEventArgs e) {
      var goal = GoalListBox.SelectedItem as Goal;
      if (goal == null) {
        MessageBox.Show("No goal selected!", "Delete Goal", MessageBoxButton.OK, MessageBoxImage.Warning);
        return;
      }
      if (MessageBox.Show("Are you sure that you want to delete the selected goal? This cannot be undone!", "Delete Goal", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
        _dc.DeleteObject(goal);
        _dc.SaveChanges();
        PopulateGoalTab();
      }
    }

    private void OnPrintBizPlanClick(object sender, RoutedEventArgs e) {
      var bizPlanDoc = new FlowDocument();
      bizPlanDoc.Blocks.Add(CreateParagraph("Business Plan", 1));
      foreach (var plan in _dc.BusinessPlan.OrderBy(bp => bp.Order)) {
        bizPlanDoc.Blocks.Add(CreateParagraph(plan.SectionTitle, 2));
        bizPlanDoc.Blocks.Add(CreateParagraph("", 0));
        if (plan.SectionText != null) {
          var bizPlanStuffRange = new TextRange(bizPlanDoc.ContentEnd, bizPlanDoc.ContentEnd);
          try {
            bizPlanStuffRange.Load(new MemoryStream(plan.SectionText), System.Windows.DataFormats.XamlPackage);
          }
          catch (Exception) {
            // A section that won't load is left out, as the editor shows it empty.
          }
        }
      }
      PrintFlowDocument(bizPlanDoc);
    }



    private static void PrintFlowDocument(IDocumentPaginatorSource printDocument) {
      //Would love to preview and have it configurable, but this has to be to something that inserts into the docs somehow easier.
      var dialog = new PrintDialog { PageRangeSelection = PageRangeSelection.AllPages, UserPageRangeEnabled = false };
      if (dialog.ShowDialog() == true) {
        var queue = dialog.PrintQueue;
        var writer = PrintQueue.CreateXpsDocumentWriter(queue);

        writer.Write(printDocument.DocumentPaginator);
      }
    }

    private void OnPrintBizOpClick(object sender, RoutedEventArgs e) {
      var currentBizOp = BizOpsListBox.SelectedItem as BizOp;
      if (currentBizOp == null) {
        MessageBox.Show("No business opportunity to print", "Print Business Opportunity");
        return;
      }
      var bizOpDoc = new FlowDocument();
      bizOpDoc.Blocks.Add(CreateIconParagraph(currentBizOp.Name, currentBizOp.Icon, 1));
      bizOpDoc.Blocks.Add(CreateParagraph(currentBizOp.URL, 3));
      bizOpDoc.Blocks.Add(CreateParagraph("", 0));
      if (currentBizOp.Notes != null) {
        var bizOpStuffRange = new TextRange(bizOpDoc.ContentEnd, bizOpDoc.ContentEnd);
        try {
          bizOpStuffRange.Load(new MemoryStream(currentBizOp.Notes), System.Windows.DataFormats.XamlPackage);
        }
        catch (Exception) {
          // Notes that won't load are left out, as the editor shows them empty.
        }
      }
      PrintFlowDocument(bizOpDoc);

    }

    private void OnPrintWorksheetClick(object sender, RoutedEventArgs e) {
      var worksheet = FinanceWorksheetsTabControl.SelectedItem as Workbook;
      if (worksheet == null) {
        MessageBox.Show("No worksheet to print", "Print Worksheet");
        return;
      }
      var tableDoc = new FlowDocument();
      tableDoc.Blocks.Add(CreateParagraph(worksheet.WorkbookName, 1));
      tableDoc.Blocks.Add(CreateParagraph(worksheet.WorkbookDescription, 0));
      var items = worksheet.WorkbookItem.OrderBy(wi => wi.Category);
      var worksheetTable = new Table();
      worksheetTable.Columns.Add(new TableColumn());
      worksheetTable.Columns.Add(new TableColumn());
      worksheetTable.Columns.Add(new TableColumn());
      worksheetTable.Columns.Add(new TableColumn());
      var lastCategory = "";
      TableRowGroup rg = null;
      foreach (var item in items) {
        if (item.Category != lastCategory) {
          if (rg != null)
            worksheetTable.RowGroups.Add(rg);
          rg = new TableRowGroup { Background = Media.Brushes.DarkSlateBlue, Foreground = Media.Brushes.White };
          lastCategory = item.Category;
          var row = new TableRow();
          row.Cells.Add(new TableCell(CreateParagraph(lastCategory, 2)) { ColumnSpan = 4 });
          rg.Rows.Add(row);
          worksheetTable.RowGroups.Add(rg);
          rg = new TableRowGroup();
        }

        if (rg == null)
          rg = new TableRowGroup();

        var dataRow = new TableRow();
        dataRow.Cells.Add(new TableCell(CreateParagraph(item.ItemName, 0)));
        dataRow.Cells.Add(new TableCell(CreateParagraph(item.AppliesToCategory, 0)));
        dataRow.Cells.Add(new TableCell(CreateParagraph(item.ItemType, 0)));
        dataRow.Cells.Add(new TableCell(CreateParagraph(item.ItemValue.ToString("C"), 0)));
        rg.Rows.Add(dataRow);

      }
      if (rg != null)
        worksheetTable.RowGroups.Add(rg);

      rg = new TableRowGroup();
      var resultRow = new TableRow();
      resultRow.Cells.Add(new TableCell(CreateParagraph(worksheet.ResultName, 3)) { ColumnSpan = 3, TextAlignment = TextAlignment.Right });
      resultRow.Cells.Add(new TableCell(CreateParagraph(worksheet.ResultText, 3)));
      rg.Rows.Add(resultRow);
      worksheetTable.RowGroups.Add(rg);

      tableDoc.Blocks.Add(worksheetTable);

      //Print the document
      PrintFlowDocument(tableDoc);
    }

    private static Paragraph CreateParagraph(string text, int headinglevel) {
      var p = new Paragraph(new Run(text)) {
        FontFamily = new Media.FontFamily("Arial"),
        FontSize = headinglevel == 2 ? 16 : headinglevel == 1 ? 18 : 12,
        FontWeight = headinglevel == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold,
        FontStyle = headinglevel == 2 ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal
      };
      return p;
    }

    private static Paragraph CreateIconParagraph(string text, byte[] icon, int headinglevel) {
      var converter = new ByteArrayToImageSourceConverter();
      var image = new Image {
        Source = (Media.ImageSource)converter.Convert(icon, typeof(Media.ImageSource), null, System.Globalization.CultureInfo.CurrentCulture),
        Width = 100,
        Height = 100
      };
      var figure = new Figure(new BlockUIContainer(image)) { HorizontalAnchor = FigureHorizontalAnchor.PageLeft, Width = new FigureLength(110), Height = new FigureLength(110) };
      var p = new Paragraph {
        FontFamily = new Media.FontFamily("Arial"),
        FontSize = headinglevel == 2 ? 16 : headinglevel == 1 ? 18 : 12,
        FontWeight = headinglevel == 0 ? System.Windows.FontWeights.Normal : System.Windows.FontWeights.Bold,
        FontStyle = headinglevel == 2 ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal
      };
      p.Inlines.Add(new Run(text));
      p.Inlines.Add(figure);
      return p;
    }

    private void OnLogoMouseLDown(object sender, MouseButtonEventArgs e) {
      LaunchURL("http://www.product-site.example");
    }

    private static void CallInstallTracker() {
      try {
        var webServiceUrl = new Uri("http://www.product-site.example/installed.html");
        var request = (HttpWebRequest)WebRequest.Create(webServiceUrl);
        request.Method = "GET";
        request.UserAgent = "Work From Home Planner/1.0";
        using (var myResponse = (HttpWebResponse)request.GetResponse()) {
          using (var responseStream = myResponse.GetResponseStream()) {
            using (var reader = new StreamReader(responseStream, Encoding.UTF8))
              reader.ReadToEnd();
          }
        }
      }
      catch (Exception) {
        //Don't read it or do anything. We don't care really.
      }

    }

    private List<string> _calculatedCategories;

  }
}
