/*
 * Runs MainWindow in a Windows Forms message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace TALBEVIO
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Application.Run(new MainWindow());
    }
  }
}
