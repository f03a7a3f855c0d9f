using System;
using System.Windows.Forms;
namespace UfCEMain.Units
{
/// <summary>
/// The UfCEMain unit: starts the program on its main form.
/// </summary>
public class UfCEMain
{
    [STAThread]
    public static void Main()
    {
        Application.Run((Form)TWinForm.WinFormFactory.Instance.Create());
    }
}
}
