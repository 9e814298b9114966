using System;
using System.Windows.Forms;

namespace Arbores
{
	public class TreeFileItem
	{
        /// <summary>
        /// Level starts at 1.
        /// </summary>
        public int  Level;
        public String Text;
        public TreeNode Node;
        public TreeFileItem()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Node = new TreeNode();
            this.Text = "";
            this.Level = 1;
        }
    }
}
