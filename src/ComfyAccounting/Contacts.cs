using System.Windows.Forms;

namespace ComfyAccounting
{
    public class Contacts : Form
    {
        public Contacts()
        {
            Name = "Contacts";
        }
    }
}
