using DevComponents.AdvTree;

namespace DataFileManager
{
    /// <summary>
    /// A tree node that stands for a local file or folder dragged onto a panel storage node. It
    /// keeps the local path next to the node, so the download can find what it is to send.
    /// </summary>
    public class StorageObject : Node
    {
        public StorageObject()
        {
            this.RelatedPath = string.Empty;
        }

        /// <summary>
        /// The local path of the file or folder this node stands for.
        /// </summary>
        public string RelatedPath { get; set; }
    }

    public static class NodeExtensions
    {
        /// <summary>
        /// The device path of the folder a tree node stands for: its FileFolderInfo's folder path
        /// plus its name, the same text the address box shows for it. A node that carries no
        /// FileFolderInfo gives an empty path.
        /// </summary>
        public static string GetFolderPath(this Node node)
        {
            Communications.FileFolderInfo info = node == null ? null : node.Tag as Communications.FileFolderInfo;
            if (info == null)
            {
                return string.Empty;
            }
            return info.FolderPath + info.Name;
        }
    }
}
