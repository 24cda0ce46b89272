using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Options : Form
    {
        public Options()
        {
            Name = "Options";
        }
    }
}
