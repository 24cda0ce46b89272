using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Reports : Form
    {
        public Reports()
        {
            Name = "Reports";
        }
    }
}
