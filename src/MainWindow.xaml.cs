/*
 * Builds eight sample works with twenty projects each and sets them as the window's data context.
 * A button click finds one preset project in the RadTreeView named treeView, selects it, focuses
 * it and opens it for editing. MyData fills Works in its constructor and leaves Projects empty,
 * while Work and Project raise change notification for Title through ViewModelBase. The click
 * handler needs the tree's source items to be Work objects, and it finds the project by a path
 * made of the work title and the project title joined by "|". The work node is expanded before
 * that path lookup, and edit mode is queued at application-idle priority, so it runs after the
 * selection and focus changes made in the same handler.
 */
using Telerik.Windows.Controls;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Telerik.Windows.Controls.TreeView;
using System.Collections.ObjectModel;

namespace WpfApplication1
{
    /// <summary>
    /// Object that the window uses as its data context. It does not derive from ViewModelBase, so
    /// replacing either collection property after bindings exist sends no change notification.
    /// </summary>
    public class MyData
    {
        #region Public Properties

        /// <summary>
        /// Filled by InitializeWorks. Each call replaces the collection with a new instance instead
        /// of clearing the old one.
        /// </summary>
        public ObservableCollection<Work> Works { get; set; }

        /// <summary>
        /// Starts empty, and nothing in this code adds items to it.
        /// </summary>
        public ObservableCollection<Project> Projects { get; set; }

        #endregion



        #region Public Methods

        public MyData()
        {
            // Runs before Projects is assigned, so a newly built MyData always has eight works and
            // an empty Projects collection.
            InitializeWorks();
            Projects = new ObservableCollection<Project>();
        }

        /// <summary>
        /// Builds a new collection of eight Work items, "Work 1" to "Work 8". Each work gets a List
        /// of twenty Project items whose titles start with the work title, so every project title
        /// is unique across all 160 projects.
        /// </summary>
        public void InitializeWorks()
        {
            // Reused by every block below. Each block assigns it just before building its Work, so
            // the work title and its project titles always match.
            string workTitle = string.Empty;

            Works = new ObservableCollection<Work>();


            // For example, the fourth project here is titled "Work 1 - Project 4".
            workTitle = "Work 1";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            // This is the work that MainWindow targets by default. Its fourth project, "Work 2 -
            // Project 4", is the one the button selects.
            workTitle = "Work 2";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            workTitle = "Work 3";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            workTitle = "Work 4";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            workTitle = "Work 5";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            workTitle = "Work 6";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            workTitle = "Work 7";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });


            // Last block, so Works ends with exactly eight entries in insertion order.
            workTitle = "Work 8";
            Works.Add(new Work(workTitle)
            {
                Projects = new List<Project>()
                {
                    new Project(workTitle + " - Project 1"),
                    new Project(workTitle + " - Project 2"),
                    new Project(workTitle + " - Project 3"),
                    new Project(workTitle + " - Project 4"),
                    new Project(workTitle + " - Project 5"),
                    new Project(workTitle + " - Project 6"),
                    new Project(workTitle + " - Project 7"),
                    new Project(workTitle + " - Project 8"),
                    new Project(workTitle + " - Project 9"),
                    new Project(workTitle + " - Project 10"),
                    new Project(workTitle + " - Project 11"),
                    new Project(workTitle + " - Project 12"),
                    new Project(workTitle + " - Project 13"),
                    new Project(workTitle + " - Project 14"),
                    new Project(workTitle + " - Project 15"),
                    new Project(workTitle + " - Project 16"),
                    new Project(workTitle + " - Project 17"),
                    new Project(workTitle + " - Project 18"),
                    new Project(workTitle + " - Project 19"),
                    new Project(workTitle + " - Project 20")
                }
            });
        }


        #endregion
    }


    /// <summary>
    /// Tree item for one project. Only Title is exposed, and it raises PropertyChanged through
    /// ViewModelBase.
    /// </summary>
    public class Project : ViewModelBase
    {
        #region Public Properties

        private string title;
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                // Strings are compared by value, so assigning an equal title does nothing and
                // raises no notification.
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        #endregion



        #region Public Methods

        /// <summary>
        /// The title goes through the setter. A non-null title therefore raises PropertyChanged
        /// once during construction, while a null title leaves the field null and raises nothing.
        /// </summary>
        public Project(string title)
        {
            Title = title;
        }

        #endregion
    }


    /// <summary>
    /// Parent tree item. Its Title is what the click handler matches, and it forms the first
    /// segment of the tree path.
    /// </summary>
    public class Work : ViewModelBase
    {
        #region Public Properties

        private string title;
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                // Same guard as in Project: only a real change is stored and announced.
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// A plain List without collection-change notification, so items added or removed later are
        /// not reported to bindings. InitializeWorks sets it through an object initializer, which
        /// runs after the constructor.
        /// </summary>
        public List<Project> Projects { get; set; }

        #endregion



        #region Public Methods

        /// <summary>
        /// Sets only the title. Projects stays null until a caller assigns it.
        /// </summary>
        public Work(string title)
        {
            Title = title;
        }

        #endregion
    }






    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Selects the project named by titleProject under the work named by titleWork. The steps
        /// run in order: find the work object, expand its container, look up the project container
        /// by path, select it, queue edit mode, then focus it.
        /// </summary>
        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Cast<Work> throws if any source item is not a Work. FirstOrDefault gives null when
            // no title matches, and the following lines assume a match exists.
            Work workItem = treeView.Items.SourceCollection.Cast<Work>().FirstOrDefault(w => w.Title == titleWork);
            // Gets the RadTreeViewItem generated for that data object, searching nested levels as
            // well as the top level.
            RadTreeViewItem workTreeViewItem = treeView.ContainerFromItemRecursive(workItem);
            // Expanded before the project is looked up by path, since that project sits beneath
            // this node.
            workTreeViewItem.IsExpanded = true;

            // With the defaults, the path is "Work 2|Work 2 - Project 4". The separator is passed
            // explicitly, so it must be a character that does not appear inside either title.
            RadTreeViewItem projectItem = treeView.GetItemByPath(titleWork + "|" + titleProject, "|");

            projectItem.IsSelected = true;
            // BeginInvoke queues the action instead of running it now. At ApplicationIdle priority
            // it runs only after pending higher-priority dispatcher work, including what the
            // selection and the Focus call below trigger, has been processed.
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                // Captured from the handler, so the queued action acts on the same container that
                // was selected.
                projectItem.IsInEditMode = true;
            }), DispatcherPriority.ApplicationIdle);
            // Runs synchronously, before the queued edit-mode action, so the item already has
            // focus when editing begins.
            projectItem.Focus();
        }

        /// <summary>
        /// Set once in the constructor and read by each click. It must match a Work title exactly,
        /// because the lookup uses ==.
        /// </summary>
        private string titleWork;
        /// <summary>
        /// Full project title, which also serves as the second path segment.
        /// </summary>
        private string titleProject;

        public MainWindow()
        {
            // Must run first so that treeView and the other named elements exist before any later
            // code or click uses them.
            InitializeComponent();

            titleWork = "Work 2";
            // Built from titleWork, so the default is "Work 2 - Project 4", the same format
            // InitializeWorks uses.
            titleProject = titleWork + " - Project 4";


            // Assigned last. Every construction creates fresh sample data, so each window has its
            // own eight works.
            this.DataContext = new MyData();
        }
    }
}
