/*
 * Pairs a name with an optional TreeNode. Value returns the node when it is set, and otherwise the
 * name.
 */
using System.Windows.Forms;

namespace App.FileTree {
    public class NodeHandle {
        public string Name = "";
        public TreeNode Node;

        public NodeHandle() {}

        public NodeHandle(string name, TreeNode node) {
            Name = name;
            Node = node;
        }

        public object Value {
            get => Node ?? (object)Name;
            // A string sets Name and a TreeNode sets Node; any other value is ignored.
            set {
                if (value is string name) {
                    Name = name;
                    return;
                }

                if (value is TreeNode node) {
                    Node = node;
                }
            }
        }
    }
}
