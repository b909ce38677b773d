using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace IPv6_Words.Tests {
    /// <summary>
    /// Windows Forms controls have to be created and used on a single-threaded apartment thread.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class Form1Tests {
        private Form1 form;

        [SetUp]
        public void Start() {
            form = new Form1();
            // Showing the form creates its window handles, so the controls behave as they do in
            // the running app.
            form.Show();
        }

        [TearDown]
        public void Close() {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control {
            // Searches nested controls too; a missing name throws on the [0] index instead of
            // returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private LetterMapping[] Column(int k) {
            // Stems sit in digit order, three per column, so column k holds stems 3k to 3k+2, e.g.
            // column 3 is stems 9 to 11.
            return Find<GroupBox>("gbUserChosen").Controls.OfType<LetterMapping>().Skip(3 * k).Take(3).ToArray();
        }

        private void Pick(int column, string stem) {
            Column(column).Single(m => m.Text == stem).Checked = true;
        }

        private void Go(string hex) {
            Find<TextBox>("txtIPv6Hex").Text = hex;
            Find<Button>("btnGo").PerformClick();
        }

        private string ConvertToHex(string word) {
            Find<TextBox>("txtIPv6Word").Text = word;
            Find<Button>("btnGOtoIPv6").PerformClick();
            return Find<TextBox>("txtIPv6Output").Text;
        }

        // Each suggestion row read across its columns converts back to the hex digits of those columns.
        private void AssertSuggestionsEncode(string hex) {
            ListView options = Find<ListView>("lvOptions");
            Assert.That(options.Items.Count, Is.GreaterThan(0));
            foreach (ListViewItem row in options.Items) {
                // A row fills only a contiguous run of columns, e.g. M, R, S in columns 3 to 5,
                // which must convert to hex.Substring(3, 3) = "6ED".
                int[] columns = Enumerable.Range(0, 16).Where(c => row.SubItems[c].Text != "").ToArray();
                string word = string.Concat(columns.Select(c => row.SubItems[c].Text));
                Assert.AreEqual(hex.Substring(columns[0], columns.Length), ConvertToHex(word), word);
            }
        }

        // Manual Choices holds three stems per digit, and each stem converts back to its digit.
        private void AssertChoicesFor(string hex) {
            // One column of three stems per digit, e.g. 16 digits give 48.
            Assert.AreEqual(3 * hex.Length, Find<GroupBox>("gbUserChosen").Controls.OfType<LetterMapping>().Count());
            for (int k = 0; k < hex.Length; k++)
                foreach (LetterMapping stem in Column(k))
                    Assert.AreEqual(hex.Substring(k, 1), ConvertToHex(stem.Text), stem.Text);
        }

        [Test]
        public void GoListsSuggestionsThatEncodeTheirColumns() {
            string hex = Find<TextBox>("txtIPv6Hex").Text;
            Assert.AreEqual("3416ED88E66775B9", hex);
            Find<Button>("btnGo").PerformClick();

            AssertSuggestionsEncode(hex);
            Assert.IsTrue(Find<ListView>("lvOptions").Items.Cast<ListViewItem>().Any(row =>
                row.SubItems[3].Text == "M" && row.SubItems[4].Text == "R" && row.SubItems[5].Text == "S"));
        }

        [Test]
        public void PickingAStemChecksOnlyItAndRebuildsTheWord() {
            Find<Button>("btnGo").PerformClick();
            TextBox word = Find<TextBox>("txtIPv6Word");
            Assert.AreEqual("XWJVRSBBRVVFFKIY", word.Text);

            Pick(0, "C");
            Assert.AreEqual(new[] { "C" }, Column(0).Where(m => m.Checked).Select(m => m.Text).ToArray());
            Assert.AreEqual("CWJVRSBBRVVFFKIY", word.Text);

            // Stems can be one or two letters, so swapping C for ES makes the word one letter
            // longer.
            Pick(0, "ES");
            Assert.AreEqual(new[] { "ES" }, Column(0).Where(m => m.Checked).Select(m => m.Text).ToArray());
            Assert.AreEqual("ESWJVRSBBRVVFFKIY", word.Text);
        }

        [Test]
        public void CheckingASuggestionRowPutsItsStemsIntoTheChoices() {
            Find<Button>("btnGo").PerformClick();
            // Joining all 16 cells with commas picks the row whose only stems are M, R, S in
            // columns 3 to 5.
            ListViewItem row = Find<ListView>("lvOptions").Items.Cast<ListViewItem>().First(r =>
                string.Concat(Enumerable.Range(0, 16).Select(c => r.SubItems[c].Text + ",")) == ",,,M,R,S,,,,,,,,,,,");

            row.Checked = true;
            Assert.AreEqual("XWJMRSBBRVVFFKIY", Find<TextBox>("txtIPv6Word").Text);
            Assert.AreEqual(new[] { "M", "R", "S" },
                Enumerable.Range(3, 3).Select(k => Column(k).Single(m => m.Checked).Text).ToArray());
        }

        [Test]
        public void IncidentPairWarningShowsAndHides() {
            Go("0B");
            Label error = Find<Label>("lblIncidentError");
            Assert.IsFalse(error.Visible);

            Pick(0, "T");
            Assert.AreEqual("TI", Find<TextBox>("txtIPv6Word").Text);
            Assert.IsTrue(error.Visible);

            Pick(1, "AN");
            Assert.AreEqual("TAN", Find<TextBox>("txtIPv6Word").Text);
            Assert.IsFalse(error.Visible);
        }

        [Test]
        public void ConvertToHexReadsPairsFirst() {
            Find<Button>("btnGo").PerformClick();
            Assert.AreEqual("3416ED88E66775B9", ConvertToHex(Find<TextBox>("txtIPv6Word").Text));
            // Lower-case letters are not keys, and the lookup error reaches the user as a message
            // box.
            Assert.AreEqual("The given key 'r' was not present in the dictionary.", MessageShownBy(() => ConvertToHex("rest")));
            // RE and ST each match a pair, so four letters give two digits.
            Assert.AreEqual("8B", ConvertToHex("REST"));
            Assert.AreEqual("", ConvertToHex(""));
        }

        [Test]
        public void EveryStemConvertsBackToItsDigit() {
            Go("0123456789ABCDEF");
            Assert.AreEqual("QJZXWKVFBYEIASRN", Find<TextBox>("txtIPv6Word").Text);
            Assert.AreEqual("0123456789ABCDEF", ConvertToHex("QJZXWKVFBYEIASRN"));
            AssertChoicesFor("0123456789ABCDEF");
        }

        [Test]
        public void SecondGoShowsOnlyTheNewDigitsStems() {
            Find<Button>("btnGo").PerformClick();
            // A second Go replaces the stems, so two digits leave six of them.
            Go("FF");
            AssertChoicesFor("FF");

            Pick(1, "RI");
            Assert.AreEqual("NRI", Find<TextBox>("txtIPv6Word").Text);
        }

        [Test]
        public void RandomTextAndGo() {
            Find<Button>("btnRND").PerformClick();
            string hex = Find<TextBox>("txtIPv6Hex").Text;
            StringAssert.IsMatch("^[0-9A-F]{16}$", hex);
            AssertSuggestionsEncode(hex);
            AssertChoicesFor(hex);
        }

        // Runs an action that ends in a modal MessageBox.Show; a timer reads the box's text and closes it.
        private static string MessageShownBy(Action action) {
            string text = null;
            // This timer ticks on the UI thread while the modal box runs its message loop, so
            // action() returns only after the box is closed.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // The box's form type and its text field are reached by their non-public names.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                // Stopping first keeps a later tick from finding the box while it closes.
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        [Test]
        public void MappingLinkShowsEveryCharacterAndPair() {
            LinkLabel link = Find<LinkLabel>("llMapping");
            // OnLinkClicked is protected, so the click is raised through reflection.
            string text = MessageShownBy(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));

            // Digits are listed in decimal, so A=12 means hex C.
            StringAssert.StartsWith("Characters:\nA=12, B=8, C=3,", text);
            StringAssert.Contains("J=1, ", text);
            StringAssert.Contains("\n\nPairs:\nER=0, IN=1, TI=2,", text);
            StringAssert.EndsWith("RA=14, RI=15", text);
        }

        [Test]
        public void GoShowsTheErrorOnBadHexAndGoesOn() {
            Assert.AreEqual("The given key 'g' was not present in the dictionary.", MessageShownBy(() => Go("12g4")));

            Go("0B");
            Assert.AreEqual("QI", Find<TextBox>("txtIPv6Word").Text);

            Assert.AreEqual("The given key 'g' was not present in the dictionary.", MessageShownBy(() => Go("3416ED8g")));
            // The list is already cleared when the bad digit fails the conversion.
            Assert.AreEqual(0, Find<ListView>("lvOptions").Items.Count);
        }
    }
}
