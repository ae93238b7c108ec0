// Stand-in for DotNetSkin's SkinControls library: its skinned check box, drawn here as a plain CheckBox.
namespace DotNetSkin.SkinControls
{
    public class SkinCheckBox : System.Windows.Forms.CheckBox
    {
    }
}
