/*
 * Customer entry form. Its constructor builds the controls, then applies the base form's input
 * colouring to the text boxes.
 */
using System;
using System.Windows.Forms;

namespace TouitsuProg
{
    public partial class W6001Tokuisaki : BaseForm
    {
        public W6001Tokuisaki()
        {
            InitializeComponent();

            // InitializeComponent が作ったテキストボックスに入力色を付ける
            AllTextBackcolorSetup(this);
        }
    }
}
