/*
 * Form whose controls are built only when bShow is true; Main creates it with false.
 */
using System;
using System.Windows.Forms;

namespace Lanraren
{
    public partial class tpZlatoPorud : Form
    {
        public tpZlatoPorud(String[] args, Boolean bShow)
        {
            if (bShow) InitializeComponent();
        }

    }
}
