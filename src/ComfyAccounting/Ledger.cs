using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Ledger : Form
    {
        public Ledger()
        {
            Name = "Ledger";
        }
    }
}
