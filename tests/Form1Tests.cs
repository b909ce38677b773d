using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPv6_Words.Tests {
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class Form1Tests {
        private Form1 form;

        [SetUp]
        public void Start() {
            form = new Form1();
            form.Show();
        }

        [TearDown]
        public void Close() {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control {
            return (T)form.Controls.Find(name, true)[0];
        }

        private string ConvertToHex(string word) {
            Find<TextBox>("txtIPv6Word").Text = word;
            Find<Button>("btnGOtoIPv6").PerformClick();
            return Find<TextBox>("txtIPv6Output").Text;
        }

        [Test]
        public void GoListsSuggestionsThatEncodeTheirColumns() {
            string hex = Find<TextBox>("txtIPv6Hex").Text;
            Assert.AreEqual("3416ED88E66775B9", hex);
            Find<Button>("btnGo").PerformClick();

            ListView options = Find<ListView>("lvOptions");
            Assert.That(options.Items.Count, Is.GreaterThan(0));
            foreach (ListViewItem row in options.Items) {
                int[] columns = Enumerable.Range(0, 16).Where(c => row.SubItems[c].Text != "").ToArray();
                string word = string.Concat(columns.Select(c => row.SubItems[c].Text));
                Assert.AreEqual(hex.Substring(columns[0], columns.Length), ConvertToHex(word), word);
            }
            Assert.IsTrue(options.Items.Cast<ListViewItem>().Any(row =>
                row.SubItems[3].Text == "M" && row.SubItems[4].Text == "R" && row.SubItems[5].Text == "S"));
        }
    }
}
