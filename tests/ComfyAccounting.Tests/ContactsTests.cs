/*
 * Drives the Contacts view against a fresh project. It saves two contacts, edits one through the
 * DataRow kept in its list item's Tag, deletes the other, and checks that a blank name is refused
 * with a message. A new view then shows only what was stored.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class ContactsTests
    {
        [Fact]
        public void contactsAreAddedEditedAndDeletedThroughTheView()
        {
            TestProject.create();
            Contacts view = new Contacts();

            Assert.True(view.saveContact(null, "Zoe Baker", "1 Main St", "555-1234", "zoe@example.org"));
            Assert.True(view.saveContact(null, "Adam Cole", "", "", ""));
            // The list is expected in name order, whatever the save order.
            Assert.Equal(new[] { "Adam Cole", "Zoe Baker" }, view.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));

            Assert.True(view.saveContact((DataRow)view.listView1.Items[1].Tag, "Zoe Baker", "2 High St", "555-1234", "zoe@example.org"));
            Assert.Equal("2 High St", view.listView1.Items[1].SubItems[1].Text);
            view.deleteRow((DataRow)view.listView1.Items[0].Tag);

            bool saved = true;
            // A name of only spaces counts as missing: one message box, and saveContact returns
            // false.
            Assert.Equal(1, TestProject.closingMessageBoxes(delegate { saved = view.saveContact(null, "  ", "x", "", ""); }));
            Assert.False(saved);

            view = new Contacts();
            ListViewItem zoe = view.listView1.Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "Zoe Baker", "2 High St", "555-1234", "zoe@example.org" }, zoe.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        }
    }
}
