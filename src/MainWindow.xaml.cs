/*
 * Builds a sample tree of one root holding three nodes, each with one sub node, and exposes it
 * through VariableGroups with the window as its own binding source. ObservableHierarchy is the
 * node type: its Children collection reports adds and removals, while Name and IsSelected are
 * plain properties that raise no change notifications.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Temp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Bindings with no explicit source resolve against this window's own properties, such
            // as VariableGroups.
            this.DataContext = this;

            // Initialize the hierarchy with dummy data
            VariableGroups = new ObservableCollection<ObservableHierarchy>();
            // Every node gets an empty Children collection, so the Add calls below and any binding
            // to Children never meet null.
            var root = new ObservableHierarchy { Name = "Root", Children = new ObservableCollection<ObservableHierarchy>() };
            var node1 = new ObservableHierarchy { Name = "Node 1", Children = new ObservableCollection<ObservableHierarchy>() };
            var node2 = new ObservableHierarchy { Name = "Node 2", Children = new ObservableCollection<ObservableHierarchy>() };
            var node3 = new ObservableHierarchy { Name = "Node 3", Children = new ObservableCollection<ObservableHierarchy>() };
            var subNode1 = new ObservableHierarchy { Name = "Sub Node 1", Children = new ObservableCollection<ObservableHierarchy>() };
            var subNode2 = new ObservableHierarchy { Name = "Sub Node 2", Children = new ObservableCollection<ObservableHierarchy>() };
            var subNode3 = new ObservableHierarchy { Name = "Sub Node 3", Children = new ObservableCollection<ObservableHierarchy>() };

            node1.Children.Add(subNode1);
            node2.Children.Add(subNode2);
            node3.Children.Add(subNode3);

            root.Children.Add(node1);
            root.Children.Add(node2);
            root.Children.Add(node3);

            // Only the root is top level; the other six nodes are reached through Children.
            VariableGroups.Add(root);
        }
        public ObservableCollection<ObservableHierarchy> VariableGroups { get; set; }
    }

    public class ObservableHierarchy
    {
        public string Name { get; set; }
        public ObservableCollection<ObservableHierarchy> Children { get; set; }
        public bool IsSelected { get; set; }
    }
}
