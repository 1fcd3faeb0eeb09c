using System;
using MapInXL;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// The start: Excel (its stand-in) loads the add-in as Visual Studio Tools for Office would,
    /// then shows its window with the add-in's ribbon.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            Excel.Application excel = new Excel.Application();
            MapinxlAddin addin = new MapinxlAddin(excel);
            foreach (OfficeRibbon ribbon in addin.load())
            {
                System.Windows.Forms.Control view = ribbon.createView();
                excel.window.Controls.Add(view);
                view.SendToBack();
            }
            System.Windows.Forms.Application.Run(excel.window);
            addin.unload();
        }
    }
}
