/*
 * Form whose constructor applies the inherited background-colour setup to itself, and whose
 * TorokuButton_Click handler closes it.
 */
using System;
using System.Windows.Forms;

namespace TouitsuProg
{
    public partial class W6002Shohin : BaseForm
    {
        public W6002Shohin()
        {
            InitializeComponent();

            AllTextBackcolorSetup(this);
        }

        private void TorokuButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
