using System.Windows.Forms;

namespace Image___SNES_converter
{
}
