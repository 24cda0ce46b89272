using System.Windows.Forms;

namespace ComfyAccounting
{
    public class SearchItem : Form
    {
        public SearchItem()
        {
            Name = "SearchItem";
        }
    }
}
