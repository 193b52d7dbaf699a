/*
 * Serves as the WPF property pane for a GetBulk activity. When the activity changes, it takes a
 * GetBulkBinder as its DataContext. Before the activity is accepted, it checks the form fields in
 * order and stops at the first empty one. It copies the password box contents into the binder
 * before saving. The VariableListItem grid has its own error display, a "HasError" style plus a
 * tooltip, which is cleared when the grid loses focus or a cell edit ends. Visual-tree helpers
 * find the row and cell for an item so that a new or empty row can be opened for editing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.SNMP.Activities.SNMP;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.SNMP;

namespace AutoMate.Plugins.SNMP.UI.Activities.SNMP
{
    [ActivityPresentation(Presents = typeof(GetBulkActivity), AutowireBinder = true)]
    public partial class GetBulkEditor : ActivityPropertyPane
    {
        #region Constructor

        public GetBulkEditor()
        {
            InitializeComponent();

            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
        }

        #endregion

        #region Members

        /// <summary>
        /// Reads and writes the DataContext; the getter yields null unless the DataContext is a
        /// GetBulkBinder, so the other handlers rely on Editor_ActivityChanged having assigned it
        /// first.
        /// </summary>
        GetBulkBinder Binder
        {
            get { return this.DataContext as GetBulkBinder; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Event Methods

        void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that every early return below leaves the activity rejected;
            // only reaching the final line marks it valid.
            args.IsValid = false;

            if (!Validate(txtIP, !string.IsNullOrEmpty(txtIP.Text), R.ErrorIPEmpty)) return;
            if (!Validate(txtFirstVarName, !string.IsNullOrEmpty(txtFirstVarName.Text), R.ErrorFirstVarNameEmpty)) return;
            if (!Validate(txtMaxVarName, !string.IsNullOrEmpty(txtMaxVarName.Text), R.ErrorMaxVarNameEmpty)) return;
            if (!Validate(txtCommunity, !string.IsNullOrEmpty(txtCommunity.Text), R.ErrorCommunityEmpty)) return;
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorDatasetEmpty)) return;
            if (!Validate(txtTimeout, !string.IsNullOrEmpty(txtTimeout.Text), R.ErrorTimeoutEmpty)) return;
            if (!Validate(txtBroadCastDelay, !string.IsNullOrEmpty(txtBroadCastDelay.Text), R.ErrorBroadCastDelayEmpty)) return;
            if (!Validate(txtRemortPort, !string.IsNullOrEmpty(txtRemortPort.Text), R.ErrorRemortPortEmpty)) return;

            // Version 3 credentials are checked only when authentication is enabled, and the
            // privacy password only when a privacy algorithm is also chosen.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    if (!Validate(txtAuthUser, !string.IsNullOrEmpty(txtAuthUser.Text), R.ErrorAuthUserEmpty)) return;
                    // The auth password uses IsNullOrWhiteSpace, so a password of only spaces
                    // fails here, while the privacy check below uses IsNullOrEmpty and accepts it.
                    if (!Validate(txtPassword, !string.IsNullOrWhiteSpace(txtPassword.Password), R.ErrorAuthPassEmpty)) return;
                    if (!Validate(txtDiscoveryTimeout, !string.IsNullOrEmpty(txtDiscoveryTimeout.Text), R.ErrorDiscoveryTimeoutEmpty)) return;

                    if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                    {
                        if (!Validate(txtPrivacyPass, !string.IsNullOrEmpty(txtPrivacyPass.Password), R.ErrorPrivacyPassEmpty)) return;
                    }
                }
            }            
            // The grid must hold at least one row; after that, the first row with empty
            // VariableNames is reported and opened for editing in its first column.
            if (!ValidateGrid(Binder.ListItems.Count > 0, R.ErrorMissingListItems)) return;

            foreach (VariableListItem item in Binder.ListItems)
            {
                if (string.IsNullOrEmpty(item.VariableNames))
                {
                    ValidateGrid(false, R.ErrorMissingListItemValue);
                    // The current cell is set before BeginEdit so that the edit opens on this
                    // row's first column rather than wherever the grid's focus was.
                    dgItems.CurrentCell = new DataGridCellInfo(item, dgItems.Columns[0]);
                    dgItems.BeginEdit();
                    return;
                }
            }

            args.IsValid = true;
        }

        void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            //only store the passwords that apply to the chosen authentication/privacy options.
            if (Binder.VersionType == VersionType.Version3)
            {
                if (Binder.AuthenticationProtocol != AuthenticationProtocol.None)
                {
                    // PasswordBox.Password is not a dependency property, so it cannot be
                    // data-bound and is copied into the binder by hand; passwords for disabled
                    // options keep whatever value the binder already had.
                    Binder.AuthPassword = txtPassword.Password;
                }
                if (Binder.PrivacyAlgorithmType != PrivacyAlgorithm.None)
                {
                    Binder.PrivacyPassword = txtPrivacyPass.Password;
                }
            }
            // Runs after the password copies so that the saved parameters include them.
            Binder.Save(args.Parameters, this);
        }

        void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as GetBulkBinder;
            // The password boxes are filled from the binder here for the same reason they are
            // copied back manually on save.
            txtPassword.Password = Binder.AuthPassword;
            txtPrivacyPass.Password = Binder.PrivacyPassword;
            expGeneral.IsExpanded = true;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // The new row starts with an empty string, so leaving it unfilled is caught by the
            // empty-VariableNames check during validation.
            VariableListItem newItem = new VariableListItem { VariableNames = string.Empty };
            Binder.ListItems.Add(newItem);
            dgItems.Focus();
            //this is necessary outside of addition for focus/validation/edit functionality.
            dgItems.SelectedItem = newItem;
            // Opens the first column of the new row; BeginEdit handles the case where its row or
            // cell container has not been generated yet.
            BeginEdit(newItem, 0);
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when there is no selection or the selection is not a VariableListItem.
            if (dgItems.SelectedItem as VariableListItem != null) Binder.ListItems.Remove((VariableListItem)dgItems.SelectedItem);
        }

        #endregion

        private void dgItems_LostFocus(object sender, RoutedEventArgs e)
        {
            ClearGridValidation();
        }

        private void dgItems_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            ClearGridValidation();
        }

        private void ClearGridValidation()
        {
            // The tooltip is created only by ValidateGrid, so it is null until a grid error has
            // been shown once.
            ToolTip toolTip = (ToolTip)dgItems.ToolTip;
            if (toolTip != null)
            {
                toolTip.Visibility = Visibility.Collapsed;
                toolTip.IsOpen = false;
            }
            // Dropping the Style removes the "HasError" look that ValidateGrid applied.
            dgItems.Style = null;
        }

        private bool ValidateGrid(bool successCondition, string error)
        {
            // On success, returns true without touching the grid's appearance.
            if (successCondition) return true;

            dgItems.BringIntoView();
            dgItems.UpdateLayout();
            dgItems.Style = (Style)FindResource("HasError");

            ToolTip toolTip = (ToolTip)dgItems.ToolTip;
            // Reuses a single tooltip instance across validations instead of creating one per
            // error.
            if (toolTip == null) dgItems.ToolTip = toolTip = new ToolTip();

            // Expands the data section so that the grid and its error tooltip are visible.
            expData.IsExpanded = true;

            toolTip.Content = error;
            toolTip.PlacementTarget = dgItems;
            toolTip.Placement = PlacementMode.Bottom;
            toolTip.VerticalAlignment = VerticalAlignment.Bottom;
            toolTip.Visibility = Visibility.Visible;
            toolTip.IsOpen = true;

            dgItems.Focus();
            return false;
        }

        private void BeginEdit(object item, int column)
        {
            // ContainerFromItem returns null for a row that has not been generated, for example a
            // just-added or scrolled-off item. The code updates the layout, scrolls to the item
            // and looks again.
            DataGridRow row = (DataGridRow)dgItems.ItemContainerGenerator.ContainerFromItem(item);
            if (row == null)
            {
                dgItems.UpdateLayout();
                dgItems.ScrollIntoView(item);
                row = (DataGridRow)dgItems.ItemContainerGenerator.ContainerFromItem(item);
            }

            // If the row still cannot be found, no edit is started.
            if (row != null)
            {
                DataGridCellsPresenter cellsPresenter = GetVisualChild<DataGridCellsPresenter>(row);

                // Cell containers are looked up by column index inside the row's cells presenter;
                // an ungenerated column is scrolled into view and looked up again.
                DataGridCell cell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column);
                if (cell == null)
                {
                    dgItems.ScrollIntoView(row, dgItems.Columns[column]);
                    cell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column);
                }
                // Focusing the cell first makes it the grid's current cell, which is the cell
                // dgItems.BeginEdit then opens.
                cell.Focus();
                dgItems.BeginEdit();
            }
        }


        //required hack to trigger editable cell from a display cell.
        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridCell cell = sender as DataGridCell;
            // Acts only on cells that are editable and not already editing. It focuses the cell,
            // then selects either the cell or its whole row, depending on the grid's
            // SelectionUnit, and does not start an edit itself.
            if (cell != null && !cell.IsEditing && !cell.IsReadOnly)
            {
                if (!cell.IsFocused) cell.Focus();
                DataGrid dataGrid = FindVisualParent<DataGrid>(cell);
                if (dataGrid != null)
                {
                    if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
                    {
                        if (!cell.IsSelected) cell.IsSelected = true;
                    }
                    else
                    {
                        DataGridRow row = FindVisualParent<DataGridRow>(cell);
                        if (row != null && !row.IsSelected)
                        {
                            row.IsSelected = true;
                        }
                    }
                }
            }
        }

        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            // Checks the element itself first, then walks up through VisualTreeHelper.GetParent.
            // It returns null at the root or when a parent is not a UIElement, because the as-cast
            // then ends the loop.
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }
            return null;
        }

        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            // Depth-first search in child order that returns the first match at any depth, or null
            // when the subtree contains none.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }
}
