/*
 * Shows the ParametersBinder entries of the ParamBinder list held by the control's DataContext,
 * and lets the user add, edit and delete them through the modal ParametersEditor window. An edit
 * works on a clone that replaces the original only when the dialog returns true, so cancelling
 * leaves the list as it was. Each dialog also gets the enclosing ActivityPropertyPane, found by
 * walking up the logical tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using AutoMate.Plugins.SNMP.Actions;
using AutoMate.Plugins.SNMP.Binders;
using AutoMate.Plugins.SNMP.Binders.SNMP;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.SNMP;
using ListView = System.Windows.Controls.ListView;


namespace AutoMate.Plugins.SNMP.UI.Controls
{
	/// <summary>
	/// Interaction logic for ObjectsEditor.xaml
	/// </summary>
	public partial class ObjectsEditor : UserControl
	{
		public ObjectsEditor()
		{
			InitializeComponent();
		}

		private void cbMustContain_LostFocus(object sender, RoutedEventArgs e)
		{

		}

		/// <summary>
		/// Validation methods
		/// </summary>
		public void ClearPlainValidation(Control control)
		{
			// The cast assumes that a tooltip, when one is set, is a ToolTip object. With no
			// tooltip, only the style reset below runs.
			ToolTip plainValidationToolTip = ((ToolTip)(control.ToolTip)); // IFF we have one defined.
			if (plainValidationToolTip != null)
			{
				plainValidationToolTip.Visibility = Visibility.Hidden;
				plainValidationToolTip.IsOpen = false;
			}
			// Clear any red error outline
			control.Style = null;
		}

		public Boolean Validate(ActivityPropertyPane parent)
		{
			return true;
		}

		public IMultiObjectBinder Binder
		{
			// Null when no DataContext is set. Its ParamBinder is the list that every add, edit
			// and delete below changes.
			get { return (IMultiObjectBinder)DataContext; }
		}

		ActivityPropertyPane Editor 
		{
			get
			{
				
				DependencyObject parent = Parent;
				// Climbs the logical tree from the immediate parent until an ActivityPropertyPane
				// is found, and returns null if the root is reached without one.
				while (parent != null && !(parent is ActivityPropertyPane))
				{
					parent = LogicalTreeHelper.GetParent(parent);
				}
				return parent as ActivityPropertyPane;
			}
		}
		private void EditItem(ParametersBinder param)
		{
			if (param != null)
			{
				// Clone the object to prevent reference issues while cancelled
				var dlg = new ParametersEditor()
				{
					Owner = Window.GetWindow(this),
					Editor = Editor,
					Binder = Binder,
					Param = param.Clone() as ParametersBinder
				};

				// Blocks until the dialog closes. The result is true only after OK passes the
				// dialog's validation.
				bool? result = dlg.ShowDialog();
				if (result == true && dlg.Param != null)
				{
					// The owner takes no input while the modal dialog is open, so this is still
					// the edited item's index. Removing and then inserting at that index puts the
					// clone back in the same position, so an entry at index 2 stays at 2.
					var index = lstObjects.SelectedIndex;
					// Update object
					Binder.ParamBinder.RemoveAt(index);
					Binder.ParamBinder.Insert(index, dlg.Param);
				}
			}
		}

		private void Add_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			var dlg = new ParametersEditor()
			{
				Owner = Window.GetWindow(this),
				Binder = Binder,
				Editor = Editor,
				Param = new ParametersBinder()
			};

			bool? result = dlg.ShowDialog();
			// The fresh entry is added only on OK, and a cancel discards it.
			if (result == true && dlg.Param != null) Binder.ParamBinder.Add(dlg.Param);
		}

		private void Edit_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			EditItem(lstObjects.SelectedItem as ParametersBinder);
		}

		private void Delete_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			var item = lstObjects.SelectedItem as ParametersBinder;
			// Nothing happens when no entry is selected.
			if (item != null) Binder.ParamBinder.Remove(item);
		}

		protected void ListView_DoubleClick(object sender, MouseButtonEventArgs e)
		{
			EditItem(lstObjects.SelectedItem as ParametersBinder);
		}

		private void ListView_LostFocus(object sender, RoutedEventArgs e)
		{
			ClearPlainValidation(lstObjects);
		}

	}
}
