using System;
using System.Windows.Forms;

using Apex.Integration.Client;

namespace CamaApex2021
{
    /// <summary>
    /// Tool window that lists the symbols with a given key code on every page of its owner's
    /// sketch.
    /// </summary>
    public partial class FindSymbolForm : Form
    {
        public FindSymbolForm()
        {
            InitializeComponent();
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            Form1 owner = (Form1)Owner;
            ISketch sketch = owner.CurrentSketch;
            string keyCode = keyCodeTextBox.Text.Trim();
            resultList.Items.Clear();

            if (keyCode.Length == 0)
            {
                owner.statusLabel.Text = "No key code to find";
                return;
            }

            for (int p = 0; p < sketch.Count; p++)
            {
                foreach (ISymbol symbol in sketch[p].Symbols)
                {
                    if (symbol.KeyCode == keyCode)
                    {
                        resultList.Items.Add("Page " + p + ": " + symbol.Name);
                    }
                }
            }

            owner.statusLabel.Text = resultList.Items.Count + " symbol(s) found";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Form1 shows the same instance again, so a user's close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
