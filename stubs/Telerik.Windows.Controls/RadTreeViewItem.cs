// Stand-in for Telerik UI for WPF: a TreeViewItem that shows its tree's ItemEditTemplate while it is in
// edit mode, and writes the edited text back when Enter is pressed or the editor loses keyboard focus.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Telerik.Windows.Controls.TreeView
{
    public class RadTreeViewItem : TreeViewItem
    {
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(RadTreeViewItem),
                new PropertyMetadata(false, (d, e) => ((RadTreeViewItem)d).OnIsInEditModeChanged((bool)e.NewValue)));

        private DataTemplate headerTemplate;
        private UIElement editor;

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        private RadTreeView ParentTreeView
        {
            get
            {
                ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(this);
                while (parent is RadTreeViewItem)
                {
                    parent = ItemsControl.ItemsControlFromItemContainer(parent);
                }

                return parent as RadTreeView;
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.IsInEditMode && e.Key == Key.Enter && e.OriginalSource == this.editor)
            {
                // Moving the focus away from the editor commits the edit in OnLostKeyboardFocus.
                this.Focus();
                e.Handled = true;
            }
            else if (!this.IsInEditMode && e.Key == Key.F2 && e.OriginalSource == this && this.ParentTreeView.IsEditable)
            {
                this.IsInEditMode = true;
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (this.IsInEditMode && e.OriginalSource == this.editor)
            {
                // A TextBox writes on LostFocus, which comes after this, so its text is written here
                // while the editor is still bound.
                TextBox textBox = this.editor as TextBox;
                BindingExpression binding = textBox == null ? null : textBox.GetBindingExpression(TextBox.TextProperty);
                if (binding != null)
                {
                    binding.UpdateSource();
                }

                this.IsInEditMode = false;
            }
        }

        private void OnIsInEditModeChanged(bool isInEditMode)
        {
            if (isInEditMode)
            {
                this.headerTemplate = this.HeaderTemplate;
                this.HeaderTemplate = this.ParentTreeView.ItemEditTemplate;
                // The editor exists once the new template is applied and laid out, which is done
                // before Input priority comes.
                this.Dispatcher.BeginInvoke(new Action(this.FocusEditor), DispatcherPriority.Input);
            }
            else
            {
                this.editor = null;
                this.HeaderTemplate = this.headerTemplate;
            }
        }

        private void FocusEditor()
        {
            if (this.IsInEditMode)
            {
                this.editor = (UIElement)VisualTreeHelper.GetChild((ContentPresenter)GetTemplateChild("PART_Header"), 0);
                this.editor.Focus();
            }
        }
    }
}
