// Stand-in for the DarkUI control library, which NuGet does not serve: the members that the
// plug-in calls, on plain Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace DarkUI.Docking
{
    /// <summary>
    /// A document that the host docks into its document area.
    /// </summary>
    public class DarkDocument : UserControl
    {
        public DarkDocument()
        {
            this.BackColor = Color.FromArgb(60, 63, 65);
            this.ForeColor = Color.FromArgb(220, 220, 220);
        }

        public string SerializationKey { get; set; }

        /// <summary>
        /// Takes the document out of the host's document area and disposes it.
        /// </summary>
        public void Close()
        {
            this.Parent?.Controls.Remove(this);
            this.Dispose();
        }
    }

    public class DarkToolWindow : UserControl
    {
    }
}

namespace DarkUI.Controls
{
    /// <summary>
    /// A button that draws itself, as DarkUI's do: its text centred in the whole button (Mono's
    /// Button draws no text in a button under 22 pixels high).
    /// </summary>
    public class DarkButton : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle,
                this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class DarkTextBox : TextBox
    {
    }

    public class DarkLabel : Label
    {
    }
}

namespace DarkUI.Forms
{
    public enum DarkDialogButton
    {
        Close
    }

    /// <summary>
    /// A modal message box: the text above one button that closes it.
    /// </summary>
    public class DarkMessageBox : Form
    {
        private DarkMessageBox(string text, string caption, string buttonText)
        {
            Button button = new Button { Text = buttonText, Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(10) });
            this.Controls.Add(button);
            this.AcceptButton = button;
            this.Text = caption;
            this.ClientSize = new Size(380, 120);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public static DialogResult ShowInformation(string text, string caption)
        {
            using (DarkMessageBox box = new DarkMessageBox(text, caption, "OK"))
            {
                return box.ShowDialog();
            }
        }

        public static DialogResult ShowError(string text, string caption, DarkDialogButton buttons)
        {
            using (DarkMessageBox box = new DarkMessageBox(text, caption, buttons.ToString()))
            {
                return box.ShowDialog();
            }
        }
    }
}
