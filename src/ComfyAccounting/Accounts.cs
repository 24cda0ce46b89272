using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Accounts : Form
    {
        public Accounts()
        {
            Name = "Accounts";
        }
    }
}
