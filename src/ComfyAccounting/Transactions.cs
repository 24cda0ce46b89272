using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Transactions : Form
    {
        public Transactions()
        {
            Name = "Transactions";
        }
    }
}
