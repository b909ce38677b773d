/*
 * Finds English dictionary words whose letter-to-digit encoding matches runs of a hex string, and
 * turns a chosen spelling back into hex. The constructor fills CoreMappings with single letters
 * and TWMappings with letter pairs, loads the word list, and encodes every word with GetHexValue
 * into a 16-way trie of HexTreeNode. WordsIn walks that trie from each start digit and adds each
 * match as a ListView row, with one column per hex digit. UserSelect builds one LetterGroup of
 * checkable stems per digit; checking rows copies their stems into those groups, and
 * lg_LetterSelected joins the selected stems into txtIPv6Word, which btnGOtoIPv6_Click decodes
 * with GetHexValue again. The other methods tally letters, write the word file, and count hits
 * over random hex samples.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IPv6_Words {
    public partial class Form1 : Form {
        /// <summary>
        /// One empty string per list view column: a ListViewItem built from it has 16 sub-items,
        /// indexed 0 to 15 like the hex digits, so WordsIn can write to any column by digit
        /// position.
        /// </summary>
        private static string[] DefaultLVIData = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Letter pair to digit value. Pairs are tried before single letters in GetHexValue, and
        /// values 10 to 15 are each shared by two pairs.
        /// </summary>
        private Dictionary<string, byte> TWMappings = new Dictionary<string, byte>();
        /// <summary>
        /// Single character to digit value. Only one ImplementCoding_FollowHex or
        /// ImplementCoding_LetterPopularity method can fill it, because Dictionary.Add throws on a
        /// key that is already present. With LetterPopularity_2 only uppercase A to Z are keys.
        /// </summary>
        private Dictionary<char, byte> CoreMappings = new Dictionary<char, byte>();
        /// <summary>
        /// Digit value 0 to 15 to uppercase hex character, the reverse of HexToByte.
        /// </summary>
        private string HexLookup = "0123456789ABCDEF";
        /// <summary>
        /// Accepts only the uppercase hex characters, so a lowercase digit or any other character
        /// in the input throws KeyNotFoundException when the trie is walked.
        /// </summary>
        private Dictionary<char, byte> HexToByte = new Dictionary<char, byte>();
        /// <summary>
        /// The loaded word list. The trie stores positions in this list, so it must not be
        /// reordered or shortened after BuildDictionaryLookup runs.
        /// </summary>
        private List<string> Dictionary = new List<string>(150000);
        /// <summary>
        /// Root of the trie. Each edge is one hex digit, and a node lists the words whose whole
        /// encoding ends there.
        /// </summary>
        private HexTreeNode root = new HexTreeNode();

        public Form1() {
            InitializeComponent();

            // The mappings must exist before LoadDictionary and BuildDictionaryLookup, since
            // building the trie encodes every word through them.
            ImplementCoding_LetterPopularity_2();

            // Find 2-character sequences. Use those groupings first, then fill in the rest with single-
            // character encodings.
            ImplementCoding_AddPairs();

            // Used when reading hex typed into txtIPv6Hex and in the random-sample methods.
            HexToByte.Add('0', 0);
            HexToByte.Add('1', 1);
            HexToByte.Add('2', 2);
            HexToByte.Add('3', 3);
            HexToByte.Add('4', 4);
            HexToByte.Add('5', 5);
            HexToByte.Add('6', 6);
            HexToByte.Add('7', 7);
            HexToByte.Add('8', 8);
            HexToByte.Add('9', 9);
            HexToByte.Add('A', 10);
            HexToByte.Add('B', 11);
            HexToByte.Add('C', 12);
            HexToByte.Add('D', 13);
            HexToByte.Add('E', 14);
            HexToByte.Add('F', 15);

            // Throws from the constructor if the word file can't be opened, since StreamReader is
            // not wrapped in a try.
            LoadDictionary();
            BuildDictionaryLookup();
        }

        /// <summary>
        /// Pairs are decoded with priority over single letters. Each pair matches the pair stems
        /// that LetterGroup offers for its value, so a change here needs the same change there.
        /// </summary>
        private void ImplementCoding_AddPairs() {
            TWMappings.Add("ER", 0);
            TWMappings.Add("IN", 1);
            TWMappings.Add("TI", 2);
            TWMappings.Add("ES", 3);
            TWMappings.Add("IS", 4);
            TWMappings.Add("ON", 5);
            TWMappings.Add("AT", 6);
            TWMappings.Add("TE", 7);
            TWMappings.Add("RE", 8);
            TWMappings.Add("AL", 9);
            TWMappings.Add("NG", 10);
            TWMappings.Add("ST", 11);
            TWMappings.Add("IC", 12);
            TWMappings.Add("ED", 13);
            TWMappings.Add("SE", 14);
            TWMappings.Add("AR", 15);

            // Second pair for values 10 to 15, so two different pairs can decode to the same
            // digit.
            TWMappings.Add("EN", 10);
            TWMappings.Add("AN", 11);
            TWMappings.Add("LE", 12);
            TWMappings.Add("LI", 13);
            TWMappings.Add("RA", 14);
            TWMappings.Add("RI", 15);
        }

        /// <summary>
        /// Maps 0 to 9 and A to F to their own hex values, wraps G onward around the 16 values, and
        /// covers lowercase as well.
        /// </summary>
        private void ImplementCoding_FollowHex() {
            CoreMappings.Add('0', 0);
            CoreMappings.Add('1', 1);
            CoreMappings.Add('2', 2);
            CoreMappings.Add('3', 3);
            CoreMappings.Add('4', 4);
            CoreMappings.Add('5', 5);
            CoreMappings.Add('6', 6);
            CoreMappings.Add('7', 7);
            CoreMappings.Add('8', 8);
            CoreMappings.Add('9', 9);
            CoreMappings.Add('A', 10);
            CoreMappings.Add('B', 11);
            CoreMappings.Add('C', 12);
            CoreMappings.Add('D', 13);
            CoreMappings.Add('E', 14);
            CoreMappings.Add('F', 15);

            CoreMappings.Add('G', 0);
            CoreMappings.Add('H', 1);
            CoreMappings.Add('I', 2);
            CoreMappings.Add('J', 3);
            CoreMappings.Add('K', 4);
            CoreMappings.Add('L', 5);
            CoreMappings.Add('M', 6);
            CoreMappings.Add('N', 7);
            CoreMappings.Add('O', 8);
            CoreMappings.Add('P', 9);
            CoreMappings.Add('Q', 10);
            CoreMappings.Add('R', 11);
            CoreMappings.Add('S', 12);
            CoreMappings.Add('T', 13);
            CoreMappings.Add('U', 3);
            CoreMappings.Add('V', 2);
            CoreMappings.Add('W', 1);
            CoreMappings.Add('X', 0);
            CoreMappings.Add('Y', 15);
            CoreMappings.Add('Z', 14);

            CoreMappings.Add('a', 10);
            CoreMappings.Add('b', 11);
            CoreMappings.Add('c', 12);
            CoreMappings.Add('d', 13);
            CoreMappings.Add('e', 14);
            CoreMappings.Add('f', 15);

            CoreMappings.Add('g', 0);
            CoreMappings.Add('h', 1);
            CoreMappings.Add('i', 2);
            CoreMappings.Add('j', 3);
            CoreMappings.Add('k', 4);
            CoreMappings.Add('l', 5);
            CoreMappings.Add('m', 6);
            CoreMappings.Add('n', 7);
            CoreMappings.Add('o', 8);
            CoreMappings.Add('p', 9);
            CoreMappings.Add('q', 10);
            CoreMappings.Add('r', 11);
            CoreMappings.Add('s', 12);
            CoreMappings.Add('t', 13);
            CoreMappings.Add('u', 3);
            CoreMappings.Add('v', 2);
            CoreMappings.Add('w', 1);
            CoreMappings.Add('x', 0);
            CoreMappings.Add('y', 15);
            CoreMappings.Add('z', 14);
        }

        /// <summary>
        /// Alternative single-letter table with the same keys as LetterPopularity_2; it can't run
        /// alongside it.
        /// </summary>
        private void ImplementCoding_LetterPopularity_1() {
            CoreMappings.Add('A', 2);
            CoreMappings.Add('B', 8);
            CoreMappings.Add('C', 9);
            CoreMappings.Add('D', 14);
            CoreMappings.Add('E', 0);
            CoreMappings.Add('F', 7);
            CoreMappings.Add('G', 11);
            CoreMappings.Add('H', 10);
            CoreMappings.Add('I', 1);
            CoreMappings.Add('J', 3);
            CoreMappings.Add('K', 5);
            CoreMappings.Add('L', 8);
            CoreMappings.Add('M', 13);
            CoreMappings.Add('N', 5);
            CoreMappings.Add('O', 7);
            CoreMappings.Add('P', 12);
            CoreMappings.Add('Q', 0);
            CoreMappings.Add('R', 4);
            CoreMappings.Add('S', 3);
            CoreMappings.Add('T', 6);
            CoreMappings.Add('U', 15);
            CoreMappings.Add('V', 6);
            CoreMappings.Add('W', 4);
            CoreMappings.Add('X', 3);
            CoreMappings.Add('Y', 9);
            CoreMappings.Add('Z', 2);
        }

        /// <summary>
        /// The table in use. Every letter appears as a single-letter stem in exactly one
        /// LetterGroup, under the value given here.
        /// </summary>
        private void ImplementCoding_LetterPopularity_2() {
            CoreMappings.Add('A', 12);
            CoreMappings.Add('B', 8);
            CoreMappings.Add('C', 3);
            CoreMappings.Add('D', 5);
            CoreMappings.Add('E', 10);
            CoreMappings.Add('F', 7);
            CoreMappings.Add('G', 8);
            CoreMappings.Add('H', 9);
            CoreMappings.Add('I', 11);
            CoreMappings.Add('J', 1);
            CoreMappings.Add('K', 5);
            CoreMappings.Add('L', 2);
            CoreMappings.Add('M', 6);
            CoreMappings.Add('N', 15);
            CoreMappings.Add('O', 1);
            CoreMappings.Add('P', 7);
            CoreMappings.Add('Q', 0);
            CoreMappings.Add('R', 14);
            CoreMappings.Add('S', 13);
            CoreMappings.Add('T', 0);
            CoreMappings.Add('U', 4);
            CoreMappings.Add('V', 6);
            CoreMappings.Add('W', 4);
            CoreMappings.Add('X', 3);
            CoreMappings.Add('Y', 9);
            CoreMappings.Add('Z', 2);
        }

        /// <summary>
        /// Tallies how often each character occurs across the word list, building a "char,count"
        /// line per entry in a StringBuilder.
        /// </summary>
        private void CountLetters() {
            Dictionary<char, int> Letters = new Dictionary<char, int>();

            for (int i = 0; i < Dictionary.Count; i++) {
                string Word = Dictionary[i];

                for (int j = 0; j < Word.Length; j++) {
                    char C = Word[j];
                    int Value = 0;

                    // TryGetValue leaves Value at 0 for a new character, so the first occurrence
                    // is stored as 1.
                    if (!Letters.TryGetValue(C, out Value))
                        Letters.Add(C, 0);

                    Value++;

                    Letters[C] = Value;
                }
            }

            StringBuilder Text = new StringBuilder();
            foreach (KeyValuePair<char, int> KVP in Letters)
                Text.AppendFormat("{0},{1}\r\n", KVP.Key, KVP.Value);
        }

        /// <summary>
        /// Same tally for every run of two adjacent characters.
        /// </summary>
        private void CountPairs() {
            Dictionary<string, int> Pairs = new Dictionary<string, int>();

            for (int i = 0; i < Dictionary.Count; i++) {
                string Word = Dictionary[i];

                // A word of length 0 or 1 yields no pairs, since the bound is Length - 1.
                for (int j = 0; j < Word.Length - 1; j++) {
                    string Pair = Word.Substring(j, 2);
                    int Value = 0;

                    if (!Pairs.TryGetValue(Pair, out Value))
                        Pairs.Add(Pair, 0);

                    Value++;

                    Pairs[Pair] = Value;
                }
            }

            StringBuilder Text = new StringBuilder();
            foreach (KeyValuePair<string, int> KVP in Pairs)
                Text.AppendFormat("{0},{1}\r\n", KVP.Key, KVP.Value);
        }

        /// <summary>
        /// Same tally for runs of three characters.
        /// </summary>
        private void CountTriples() {
            Dictionary<string, int> Pairs = new Dictionary<string, int>();

            for (int i = 0; i < Dictionary.Count; i++) {
                string Word = Dictionary[i];

                if (Word.Length < 2)
                    continue;

                // Words of length 2 pass the earlier check but still yield no triples, since the
                // bound is Length - 2.
                for (int j = 0; j < Word.Length - 2; j++) {
                    string Pair = Word.Substring(j, 3);
                    int Value = 0;

                    if (!Pairs.TryGetValue(Pair, out Value))
                        Pairs.Add(Pair, 0);

                    Value++;

                    Pairs[Pair] = Value;
                }
            }

            StringBuilder Text = new StringBuilder();
            foreach (KeyValuePair<string, int> KVP in Pairs)
                Text.AppendFormat("{0},{1}\r\n", KVP.Key, KVP.Value);
        }

        /// <summary>
        /// Reads the word file next to the executable one line per word, replacing any previous
        /// list.
        /// </summary>
        private void LoadDictionary() {
            Dictionary.Clear();

            string path = AppDomain.CurrentDomain.BaseDirectory + "dictionary.txt";
            StreamReader Reader = new StreamReader(path);

            while (!Reader.EndOfStream)
                Dictionary.Add(Reader.ReadLine());

            Reader.Close();
        }

        /// <summary>
        /// Encodes a word into digit values, reading a listed pair as one digit and otherwise one
        /// letter as one digit. Stops marks the last character of each encoded unit. Example "CAT":
        /// "CA" is not a pair, so C gives 3 and Stops[0] is set; "AT" is a pair, giving 6 with
        /// Stops[2] set. Result {3, 6} with Stops {true, false, true}. A character missing from
        /// CoreMappings throws KeyNotFoundException.
        /// </summary>
        private byte[] GetHexValue(string Word, int MaxTWWordSize, out bool[] Stops) {
            // Match pairs first, then fall back to single characters.
            Stops = new bool[Word.Length];

            // Stops is sized before spaces are removed, so it has at least one slot per remaining
            // character.
            Word = Word.Replace(" ", "");

            byte b;
            List<byte> Output = new List<byte>(16);
            for (int i = 0; i < Word.Length; i++) {
                if (MaxTWWordSize > 0) {
                    // With MaxTWWordSize 2 this skips the last character, where Substring(i, 2)
                    // would run past the end.
                    if (i != Word.Length - (MaxTWWordSize - 1)) {
                        if (TWMappings.TryGetValue(Word.Substring(i, 2), out b)) {
                            Output.Add(b);
                            // Skips the pair's second character and marks it, not the first, as
                            // the end of the unit.
                            i += MaxTWWordSize - 1;
                            Stops[i] = true;
                            continue;
                        }
                    }
                }

                Stops[i] = true;
                // Reached for the last character, or when no pair starts here.
                Output.Add(CoreMappings[Word[i]]);
            }

            return Output.ToArray();
        }

        /// <summary>
        /// Inserts every word into the trie along the path of its encoded digits, creating nodes as
        /// needed, and records its list index at the final node. Words that encode to the same
        /// digits share one node.
        /// </summary>
        private void BuildDictionaryLookup() {
            for (int i = 0; i < Dictionary.Count; i++) {
                HexTreeNode CurrentNode = root;

                string Word = Dictionary[i];
                bool[] Stops;
                byte[] SubBytes = GetHexValue(Word, 2, out Stops);

                for (int j = 0; j < SubBytes.Length; j++) {
                    byte B = SubBytes[j];

                    if (CurrentNode.ChildNodes[B] == null)
                        CurrentNode.ChildNodes[B] = new HexTreeNode();

                    CurrentNode = CurrentNode.ChildNodes[B];
                }

                // An empty line encodes to no digits, so its index lands on the root, which
                // WordsIn never reports.
                CurrentNode.DictionaryIndexes.Add(i);
            }
        }

        /// <summary>
        /// Lists every dictionary word whose encoding equals some run Text[i..j]. For each start i
        /// it follows the trie digit by digit and stops at the first missing child. Each word found
        /// becomes a row whose stems sit in columns i onward, one column per digit.
        /// </summary>
        private void WordsIn(string Text) {
            lvOptions.Items.Clear();

            for (int i = 0; i < Text.Length; i++) {
                HexTreeNode CurrentNode = root;

                for (int j = i; j < Text.Length; j++) {
                    // Throws on a character that isn't uppercase hex; btnGO_Click catches it.
                    byte B = HexToByte[Text[j]];
                    HexTreeNode GoTo = CurrentNode.ChildNodes[B];

                    if (GoTo == null)
                        break;

                    CurrentNode = GoTo;

                    // A node is reached after j - i + 1 digits, so a word here spans exactly
                    // columns i to j.
                    if (CurrentNode.DictionaryIndexes.Count > 0) {
                        foreach (int Index in CurrentNode.DictionaryIndexes) {
                            ListViewItem LVI = new ListViewItem(DefaultLVIData);

                            string s = Dictionary[Index];
                            bool[] Stops;

                            // Encodes the word again only to get its Stops, which split it into
                            // one stem per digit.
                            GetHexValue(s, 2, out Stops);

                            int k = 0;
                            int sub = 0;
                            while (k < s.Length) {
                                int length = 1;

                                // Keep appending until we run against a Stop point.
                                for (int m = k; m < s.Length; m++) {
                                    if (Stops[m])
                                        break;

                                    length++;
                                }

                                // length counts from k up to the next stop, inclusive: 1 for a
                                // single letter, 2 for a pair. For "CAT" found at i = 4, "C" goes
                                // to column 4 and "AT" to column 5. A hex string longer than 16
                                // digits can index past the 16 sub-items and throw.
                                LVI.SubItems[i + sub].Text = s.Substring(k, length);

                                k += length;

                                sub++;
                            }

                            lvOptions.Items.Add(LVI);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trie node with one child slot per hex digit. DictionaryIndexes holds the words whose
        /// whole encoding ends at this node.
        /// </summary>
        private class HexTreeNode {
            public HexTreeNode[] ChildNodes = new HexTreeNode[16];
            public List<int> DictionaryIndexes = new List<int>(2);
        }

        /// <summary>
        /// Fills txtIPv6Hex with 16 random digits, then runs the same search as the Go button.
        /// </summary>
        private void btnRND_Click(object sender, EventArgs e) {
            GetRandomHex();
            btnGO_Click(this, null);
        }

        Random r = new Random();

        /// <summary>
        /// Each random byte modulo 16 picks one hex digit, giving a 16-digit string that matches
        /// the 16 list view columns.
        /// </summary>
        private void GetRandomHex() {
            byte[] Buffer = new byte[16];
            r.NextBytes(Buffer);

            StringBuilder SB = new StringBuilder();
            for (int i = 0; i < Buffer.Length; i++)
                SB.Append(HexLookup[Buffer[i] % 16]);

            txtIPv6Hex.Text = SB.ToString();
        }

        private void btnGO_Click(object sender, EventArgs e) {
            try {
                WordsIn(txtIPv6Hex.Text);
                UserSelect(txtIPv6Hex.Text);
            } catch (Exception ex) {
                // Drop the rows WordsIn added before it threw: Manual Choices still hold the last
                // good hex, and MergeWords needs a group for every column of a checked row.
                lvOptions.Items.Clear();
                MessageBox.Show(ex.Message);
            }
        }

        List<LetterGroup> LetterGroups = new List<LetterGroup>();

        /// <summary>
        /// Rebuilds the Manual Choices area for a new hex string, with one LetterGroup per digit in
        /// digit order. LetterGroups[j] must line up with list view column j, which MergeWords
        /// relies on.
        /// </summary>
        private void UserSelect(string Hex) {
            Point StartLocation = new Point();
            StartLocation.X = 6;
            StartLocation.Y = 19;

            LetterGroups.Clear();
            // ToList takes a copy first, because disposing a control removes it from the
            // collection being enumerated.
            foreach (LetterMapping LM in gbUserChosen.Controls.OfType<LetterMapping>().ToList())
                LM.Dispose();

            // Builds one LetterGroup per hex digit, each 26 pixels to the right of the one before.
            // The earlier groups' controls are disposed above, so only the new ones show.
            for (int i = 0; i < Hex.Length; i++) {
                byte b = HexToByte[Hex[i]];

                LetterGroup LG = new LetterGroup(b, StartLocation, gbUserChosen);
                LG.LetterSelected += lg_LetterSelected;
                LetterGroups.Add(LG);
                StartLocation.X += 26;
            }

            // Push the initial value through
            lg_LetterSelected(null, null);
        }

        /// <summary>
        /// Joins the selected stem of every group into txtIPv6Word and checks each join between
        /// groups. A one-letter stem followed by a stem whose first letter forms a listed pair
        /// would decode as that pair. Example: hex "C0" with stems "A" and "T" gives "AT", which
        /// decodes to 6, not C0.
        /// </summary>
        private void lg_LetterSelected(object sender, EventArgs e) {
            lblIncidentError.Visible = false;

            StringBuilder SB = new StringBuilder();
            for (int i = 0; i < LetterGroups.Count; i++) {
                string S = LetterGroups[i].SelectedStem;
                SB.Append(S);

                if (i < LetterGroups.Count - 1) {
                    // Only single-letter stems are checked; after a pair stem the decoder starts
                    // fresh at the next character.
                    if (S.Length == 1) {
                        string Q = LetterGroups[i + 1].SelectedStem;
                        string PQ = S + Q.Substring(0, 1);

                        // The label text is replaced for each clash found, so it names the last
                        // one.
                        if (TWMappings.ContainsKey(PQ)) {
                            lblIncidentError.Text = "Error: Incident pair detected. This IPv6 string cannot be used. The character at position "
                                + i.ToString() + " and the (first) character at position " + (i + 1).ToString() + " create a pair, which will cause "
                                + "a different Hex value to be resolved.";
                            lblIncidentError.Visible = true;
                        }
                    }
                }
            }

            txtIPv6Word.Text = SB.ToString();
        }

        private void lvOptions_ItemChecked(object sender, ItemCheckedEventArgs e) {
            MergeWords();
        }

        /// <summary>
        /// Copies the stems of every checked row into the matching LetterGroups, column j to group
        /// j. Empty cells are skipped, and a later checked row overwrites an earlier one in shared
        /// columns. Unchecking a row changes nothing, since only checked rows are read.
        /// </summary>
        private void MergeWords() {
            char[] Word = new char[txtIPv6Hex.Text.Length];

            ListView.CheckedListViewItemCollection CheckedItems = lvOptions.CheckedItems;

            for (int i = 0; i < CheckedItems.Count; i++) {
                ListViewItem.ListViewSubItemCollection CurrentSubItems = CheckedItems[i].SubItems;

                for (int j = 0; j < CurrentSubItems.Count; j++) {
                    if (CurrentSubItems[j].Text == "")
                        continue;

                    // Needs a LetterGroup for every filled column; that is why btnGO_Click clears
                    // the rows when UserSelect did not run.
                    LetterGroups[j].SelectedStem = CurrentSubItems[j].Text;
                }
            }
        }

        /// <summary>
        /// One column of checkable stems for a single hex digit, all decoding to the same value,
        /// with at most one checked. It raises LetterSelected when the user picks a stem.
        /// </summary>
        private class LetterGroup {
            public string SelectedStem {
                get {
                    return _SelectedStem;
                }
                set {
                    // Checks the control whose text equals the new stem but neither unchecks the
                    // others nor raises LetterSelected; those happen in lm_CheckedChanged. A value
                    // with no matching control still becomes the selected stem.
                    if (_SelectedStem != value) {
                        for (int i = 0; i < AllControls.Count; i++) {
                            if (AllControls[i].Text == value) {
                                AllControls[i].Checked = true;
                            }
                        }

                        _SelectedStem = value;
                    }
                }
            }
            /// <summary>
            /// Null until Setup selects the first stem; a value outside 0 to 15 would leave it
            /// null.
            /// </summary>
            private string _SelectedStem = null;
            private Control _Container;
            private Point _StartLocation;
            private List<LetterMapping> AllControls = new List<LetterMapping>();
            public event EventHandler LetterSelected;

            /// <summary>
            /// Offers the single letter and the two pairs that decode to this digit under
            /// ImplementCoding_LetterPopularity_2 and ImplementCoding_AddPairs, except for 10 to
            /// 15, which offer two letters and one pair per shown list.
            /// </summary>
            public LetterGroup(byte Hex, Point StartLocation, Control Container) {
                _Container = Container;
                _StartLocation = StartLocation;

                // For 0: Q and T both map to 0 in CoreMappings, and ER maps to 0 in TWMappings.
                if (Hex == 0x0) { Setup("Q", "T", "ER"); }
                if (Hex == 0x1) { Setup("J", "O", "IN"); }
                if (Hex == 0x2) { Setup("Z", "L", "TI"); }
                if (Hex == 0x3) { Setup("X", "C", "ES"); }
                if (Hex == 0x4) { Setup("W", "U", "IS"); }
                if (Hex == 0x5) { Setup("K", "D", "ON"); }
                if (Hex == 0x6) { Setup("V", "M", "AT"); }
                if (Hex == 0x7) { Setup("F", "P", "TE"); }

                if (Hex == 0x8) { Setup("B", "G", "RE"); }
                if (Hex == 0x9) { Setup("Y", "H", "AL"); }
                if (Hex == 0xA) { Setup("E", "EN", "NG"); }
                if (Hex == 0xB) { Setup("I", "AN", "ST"); }
                if (Hex == 0xC) { Setup("A", "LE", "IC"); }
                if (Hex == 0xD) { Setup("S", "LI", "ED"); }
                if (Hex == 0xE) { Setup("R", "RA", "SE"); }
                if (Hex == 0xF) { Setup("N", "RI", "AR"); }
            }

            /// <summary>
            /// Adds one control per stem, stacked 22 pixels apart from the group's start point, and
            /// checks the first.
            /// </summary>
            private void Setup(params string[] STEMS) {
                for (int i = 0; i < STEMS.Length; i++) {
                    LetterMapping LM = new LetterMapping();
                    LM.Text = STEMS[i];
                    LM.Left = _StartLocation.X;
                    LM.Top = _StartLocation.Y;
                    // The first control is checked and selected before its CheckedChanged handler
                    // is attached, so lm_CheckedChanged and LetterSelected don't run during setup.
                    if (i == 0) {
                        LM.Checked = true;
                        SelectedStem = STEMS[i];
                    }
                    LM.CheckedChanged += lm_CheckedChanged;

                    _Container.Controls.Add(LM);
                    AllControls.Add(LM);

                    _StartLocation.Y += 22;
                }
            }

            /// <summary>
            /// Acts only when a control becomes checked: unchecks the other stems in this group,
            /// records the new stem, then notifies the form so txtIPv6Word is rebuilt.
            /// </summary>
            private void lm_CheckedChanged(object sender, EventArgs e) {
                if (!((LetterMapping)sender).Checked)
                    return;

                for (int i = 0; i < AllControls.Count; i++) {
                    if (AllControls[i] == sender) {
                        continue;
                    }

                    // Unchecking the other boxes raises their CheckedChanged too, but those calls
                    // return at once, since only a box that became checked acts.
                    AllControls[i].Checked = false;
                }

                // The selected stem is updated before LetterSelected is raised, so
                // lg_LetterSelected reads the new value.
                SelectedStem = ((LetterMapping)sender).Text;

                if (LetterSelected != null)
                    LetterSelected(sender, null);
            }
        }

        /// <summary>
        /// Builds the word file from every file in a fixed folder: uppercases each line, strips
        /// apostrophes, drops duplicates, sorts, and writes one word per line. Words are appended
        /// to the list as already loaded, not to an empty one.
        /// </summary>
        private void CompileSingleWordList() {
            string DirectoryPath = "C:\\Downloads\\ispell-enwl-3.1.20\\";

            DirectoryInfo DI = new DirectoryInfo(DirectoryPath);
            FileInfo[] Files = DI.GetFiles();
            StringBuilder SB = new StringBuilder();

            foreach (FileInfo FI in Files) {
                StreamReader SR = new StreamReader(FI.FullName);
                while (!SR.EndOfStream) {
                    string Word = SR.ReadLine().ToUpper();
                    Word = Word.Replace("'", "");

                    // DuplicateCheck is used as a set; only the keys matter.
                    if (DuplicateCheck.ContainsKey(Word))
                        continue;

                    DuplicateCheck.Add(Word, null);

                    Dictionary.Add(Word);
                }
            }
            DuplicateCheck.Clear();

            // Sorting moves words, so trie indexes built earlier no longer point to the same
            // words.
            Dictionary.Sort();

            string path = AppDomain.CurrentDomain.BaseDirectory + "dictionary.txt";
            // open file for writing
            StreamWriter Writer = new StreamWriter(path);
            for (int i = 0; i < Dictionary.Count; i++) {
                // write line of text to the file
                Writer.WriteLine(Dictionary[i]);
            }

            // close the stream
            Writer.Close();
        }

        private Dictionary<string, object> DuplicateCheck = new Dictionary<string, object>();

        private void btnGOtoIPv6_Click(object sender, EventArgs e) {
            string Word = txtIPv6Word.Text;

            bool[] Stops;
            // The word is decoded with the same pair-first rule used when building the trie. That
            // is why a clash flagged by lg_LetterSelected gives different hex here. A character
            // that GetHexValue can't read is shown as a message box, as btnGO_Click does.
            try {
                // Example: "CAT" gives {3, 6}, shown as "36".
                byte[] Bytes = GetHexValue(Word, 2, out Stops);

                StringBuilder SB = new StringBuilder();

                for (int i = 0; i < Bytes.Length; i++) {
                    // Each value is 0 to 15, the range of HexLookup.
                    SB.Append(HexLookup[Bytes[i]]);
                }

                txtIPv6Output.Text = SB.ToString();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtIPv6Hex_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Counts, over a million random 16-digit strings, how many contain a word spanning at
        /// least MinLength digits. The parameter is replaced by 9, and each sample passes through
        /// txtIPv6Hex.Text.
        /// </summary>
        private void ChancesOfFindingWordOfLength(int MinLength) {
            MinLength = 9;

            int Hits = 0;
            for (int s = 0; s < 1000000; s++) {
                GetRandomHex();

                if (HexStat(txtIPv6Hex.Text, MinLength))
                    Hits++;
            }
        }

        /// <summary>
        /// Up to 10 example words that HexStat found, in order of discovery.
        /// </summary>
        int SampleCount = 0;
        string[] Sample = new String[10];

        /// <summary>
        /// Counts, over 10,000 random strings, those in which non-overlapping words of more than
        /// MinLength digits cover at least Coverage digits. Both parameters are replaced, by 5 and
        /// 8.
        /// </summary>
        private void ChancesOfCoverage(int MinLength, int Coverage) {
            MinLength = 5;
            Coverage = 8;

            int Hits = 0;
            for (int s = 0; s < 10000; s++) {
                GetRandomHex();

                if (HexStat_Coverage(txtIPv6Hex.Text, MinLength, Coverage))
                    Hits++;
            }
        }

        /// <summary>
        /// Returns true as soon as a trie path of at least MinLength digits, from any start, ends
        /// on a word. TotalConsumed counts digits walked from start i.
        /// </summary>
        private bool HexStat(string Text, int MinLength) {
            int TotalConsumed = 0;

            for (int i = 0; i < Text.Length; i++) {
                HexTreeNode CurrentNode = root;
                TotalConsumed = 0;

                for (int j = i; j < Text.Length; j++) {
                    byte B = HexToByte[Text[j]];
                    HexTreeNode GoTo = CurrentNode.ChildNodes[B];

                    if (GoTo == null)
                        break;

                    CurrentNode = GoTo;
                    TotalConsumed++;

                    if (TotalConsumed >= MinLength && CurrentNode.DictionaryIndexes.Count > 0) {
                        // I'm not currently concerned about there being more than 1 word match. Just need to know that
                        // one of the words were found that would be of length 'N'
                        if (SampleCount == 10)
                            return true;

                        // Keeps only the first word at that node as a sample.
                        Sample[SampleCount] = Dictionary[CurrentNode.DictionaryIndexes[0]];
                        SampleCount++;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Records, for each word found in Text, a bitmask of the digit positions it covers, then
        /// tries every subset of those masks for a non-overlapping set covering at least Coverage
        /// digits. n masks give 2^n subsets to test.
        /// </summary>
        private bool HexStat_Coverage(string Text, int MinLength, int Coverage) {
            List<long> Bitfields = new List<long>(10);
            for (int i = 0; i < Text.Length; i++) {
                HexTreeNode CurrentNode = root;
                long Bits = 0;

                for (int j = i; j < Text.Length; j++) {
                    byte B = HexToByte[Text[j]];
                    HexTreeNode GoTo = CurrentNode.ChildNodes[B];

                    if (GoTo == null)
                        break;

                    CurrentNode = GoTo;
                    // Sets bit j for every digit walked, so the mask is the contiguous run i..j.
                    // Example: a word on digits 2 to 4 gives bits 2, 3 and 4, value 28.
                    Bits |= (long)(Math.Pow(2, j));

                    // j - i is one less than the digit count, so MinLength 5 needs words of at
                    // least 6 digits.
                    if ((j - i) >= MinLength && CurrentNode.DictionaryIndexes.Count > 0) {
                        Bitfields.Add(Bits);
                    }
                }
            }

            if (Bitfields.Count > 0) {
                bool[] Selections = new bool[Bitfields.Count];

                int LargestSuccess = 0;
                // Starts from the empty selection, which scores 0, and stops when AddOne wraps
                // around after the all-selected set.
                do {
                    int Coverage1 = TestCoverage(Bitfields, Selections);

                    if (Coverage1 > LargestSuccess) {
                        LargestSuccess = Coverage1;

                        if (LargestSuccess >= Coverage)
                            return true;
                    }

                } while (AddOne(Selections));
            }

            return false;
        }

        /// <summary>
        /// Treats the array as a binary number with Bits[0] lowest. Example: {true, false, true}
        /// (5) becomes {false, true, true} (6). When every bit is set, all are cleared and it
        /// returns false.
        /// </summary>
        private bool AddOne(bool[] Bits) {
            // Binary increment: flip bits from the lowest upwards while a carry remains.
            // Returns false once the value wraps around.

            if (Bits.Length == 1) {
                if (Bits[0] == false) {
                    Bits[0] = true;
                    return true;
                }

                return false;
            }
            else {
                bool Carry = true;

                for (int n = 0; n < Bits.Length; n++) {
                    Carry = Bits[n] ? Carry : false;
                    Bits[n] = !Bits[n];

                    if (Carry == false)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds up the digit positions covered by the selected masks, or returns -1 if any two
        /// overlap, which can never beat LargestSuccess. Example: masks for digits 0 to 5 and 6 to
        /// 11 give 12; masks for 0 to 5 and 3 to 8 give -1.
        /// </summary>
        private int TestCoverage(List<long> Words, bool[] Selections) {
            long Target = 0;
            int Coverage = 0;

            for (int i = 0; i < Words.Count; i++) {
                if (!Selections[i])
                    continue;

                long B = Words[i];

                bool FirstFound = false;
                // Scans bits 0 to 15 and counts the first run of set bits; since each mask is
                // contiguous, that run is the whole word.
                for (int n = 0; n < 16; n++) {
                    long Stencil = (long)Math.Pow(2, n);
                    if ((B & Stencil) != Stencil) {
                        if (FirstFound)
                            break;
                    } else {
                        FirstFound = true;

                        if ((Target & Stencil) == Stencil)
                            return -1;               // RETURNED EARLY if target bits overlap

                        Target |= Stencil;
                        Coverage++;
                    }
                }
            }

            return Coverage;
        }

        /// <summary>
        /// Shows both mapping tables in a message box, letters first and then pairs, each as
        /// "key=value" entries.
        /// </summary>
        private void llMapping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            StringBuilder SB = new StringBuilder();
            SB.AppendFormat("Characters:\n");
            int j = 0;
            foreach (KeyValuePair<char, byte> KVP in CoreMappings) {
                if (j == 13) {
                    j = 0;
                    SB.AppendFormat("{0}={1}\r\n", KVP.Key, KVP.Value);
                } else
                    SB.AppendFormat("{0}={1}, ", KVP.Key, KVP.Value);

                j++;
            }
            // Removes the last entry's trailing ", ", or its line break if it closed a line.
            if (SB.Length > 0)
                SB.Length -= 2;

            SB.AppendFormat("\n\nPairs:\n");

            j = 0;
            foreach (KeyValuePair<string, byte> KVP in TWMappings) {
                if (j == 9) {
                    j = 0;
                    SB.AppendFormat("{0}={1}\r\n", KVP.Key, KVP.Value);
                } else
                    SB.AppendFormat("{0}={1}, ", KVP.Key, KVP.Value);

                j++;
            }
            if (SB.Length > 0)
                SB.Length -= 2;

            MessageBox.Show(SB.ToString());
        }
    }
}
