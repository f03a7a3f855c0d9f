using System.Drawing;
using System.Windows.Forms;
namespace System.ComponentModel
{
/// <summary>
/// Reads and writes the Form's own AutoScaleBaseSize, so the form scales as it was laid out.
/// </summary>
public class FormHelper
{
    public static Size get_AutoScaleBaseSize(Form Self)
    {
        return Self.AutoScaleBaseSize;
    }
    public static void set_AutoScaleBaseSize(Form Self, Size Value)
    {
        Self.AutoScaleBaseSize = Value;
    }
}
}
