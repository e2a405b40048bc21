/*
 * Holds a public int Index and a string Key, which starts as null.
 */
using System.Windows.Forms;

namespace App.FileTree {
    public class NodeInfo {
        public int Index;
        public string Key;
    }
}
