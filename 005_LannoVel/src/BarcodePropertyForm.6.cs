using System.Windows.Forms;
using Microsoft.Win32;


namespace LannoVel
{
    public partial class BarcodePropertyForm : Form
    {

    }
}
