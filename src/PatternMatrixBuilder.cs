/*
 * Windows Forms form exported through MEF as an IPlugin, holding a text box and a button named
 * btnAbout.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Amos;

[Export(typeof(IPlugin))]
public class PatternMatrixBuilder : Form, IPlugin
{
    private TextBox txtExt;
    private Button btnAbout;
}
