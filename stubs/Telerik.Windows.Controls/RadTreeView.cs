// Stand-in for Telerik UI for WPF: a TreeView whose items can be found by data item or by a path
// of their texts, and renamed in place with the ItemEditTemplate.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.TreeView;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : System.Windows.Controls.TreeView
    {
        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register("IsEditable", typeof(bool), typeof(RadTreeView));

        public static readonly DependencyProperty ItemEditTemplateProperty =
            DependencyProperty.Register("ItemEditTemplate", typeof(DataTemplate), typeof(RadTreeView));

        /// <summary>
        /// When true, F2 opens the focused item's editor.
        /// </summary>
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        /// <summary>
        /// The header template of an item in edit mode.
        /// </summary>
        public DataTemplate ItemEditTemplate
        {
            get { return (DataTemplate)GetValue(ItemEditTemplateProperty); }
            set { SetValue(ItemEditTemplateProperty, value); }
        }

        /// <summary>
        /// Returns the container of a data item at any depth among the containers made so far, or null.
        /// </summary>
        public RadTreeViewItem ContainerFromItemRecursive(object item)
        {
            return FindContainer(this, item);
        }

        /// <summary>
        /// Walks down the tree one segment of the path a level, matching each segment against the
        /// property that TextSearch.TextPath names, and expands each parent on the way. Returns null
        /// when a segment matches nothing.
        /// </summary>
        public RadTreeViewItem GetItemByPath(string path, string separator)
        {
            string textPath = TextSearch.GetTextPath(this);
            ItemsControl parent = this;
            foreach (string segment in path.Split(new[] { separator }, StringSplitOptions.None))
            {
                RadTreeViewItem parentItem = parent as RadTreeViewItem;
                if (parentItem != null)
                {
                    parentItem.IsExpanded = true;
                }

                // Child containers are made only when their parent is expanded and laid out.
                parent.UpdateLayout();
                object item = parent.Items.Cast<object>().FirstOrDefault(
                    i => segment == Convert.ToString(i.GetType().GetProperty(textPath).GetValue(i, null)));
                parent = parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem;
                if (parent == null)
                {
                    return null;
                }
            }

            return (RadTreeViewItem)parent;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        private static RadTreeViewItem FindContainer(ItemsControl parent, object item)
        {
            return parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem
                ?? parent.Items.Cast<object>()
                    .Select(child => parent.ItemContainerGenerator.ContainerFromItem(child) as ItemsControl)
                    .Where(child => child != null)
                    .Select(child => FindContainer(child, item))
                    .FirstOrDefault(found => found != null);
        }
    }
}
