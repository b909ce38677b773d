using System.Drawing;
using System.Windows.Forms;

namespace IPv6_Words {
    /// <summary>
    /// One stem of a LetterGroup: a check box drawn as a button that fits the group's 26 x 22 cell.
    /// </summary>
    public class LetterMapping : CheckBox {
        public LetterMapping() {
            Appearance = Appearance.Button;
            Size = new Size(26, 22);
        }
    }
}
