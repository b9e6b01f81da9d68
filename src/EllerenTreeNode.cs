/*
 * Extends the Windows Forms tree node with a node kind from the NDID_ values, a table row index, a
 * parent key and a flag for whether child nodes were added. ActionInfoProfile.GetSearchInputData
 * reads the parent key and row index of these nodes to build search codes.
 */
namespace TelriVik.Profile
{
    using System.Windows.Forms;

    public class EllerenTreeNode : TreeNode
    {
        public static int NDID_UNKNOWN = 0;
        public static int NDID_ROOT = 1;
        public static int NDID_MODEL = 2;
        public static int NDID_INK = 3;

        private bool subFoldersAdded;
        private int nodeId;
        private int tableRowIndex;
        private string parentKey;

        /// <summary>
        /// A text-only node gets NDID_UNKNOWN, row 0 and a null parent key through Initialize;
        /// GetSearchInputData would throw on such a node, because Substring is called on a null
        /// key.
        /// </summary>
        public EllerenTreeNode(string text)
            : base(text)
        {
            this.Initialize();
        }

        /// <summary>
        /// Sets every field directly instead of calling Initialize; the key is stored as given,
        /// with no length check.
        /// </summary>
        public EllerenTreeNode(string text, int NdId, int rowIdx, string key)
            : base(text)
        {
            this.subFoldersAdded = false;
            this.nodeId = NdId;
            this.tableRowIndex = rowIdx;
            this.parentKey = key;
        }

        private void Initialize()
        {
            this.subFoldersAdded = false;
            this.nodeId = NDID_UNKNOWN;
            this.tableRowIndex = 0;
            this.parentKey = null;
        }

        /// <summary>
        /// Only stored here; nothing in this class sets it to true.
        /// </summary>
        public bool prpSubFoldersAdded
        {
            get
            {
                return this.subFoldersAdded;
            }
            set
            {
                this.subFoldersAdded = value;
            }
        }

        public int prpNodeID
        {
            get
            {
                return this.nodeId;
            }
            set
            {
                this.nodeId = value;
            }
        }

        public int prptblRowIdx
        {
            get
            {
                return this.tableRowIndex;
            }
            set
            {
                this.tableRowIndex = value;
            }
        }

        public string prpParentKey
        {
            get
            {
                return this.parentKey;
            }
            set
            {
                this.parentKey = value;
            }
        }
    }
}
