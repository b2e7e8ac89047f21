using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// The print button of the print preview window. Mono's PrintPreviewDialog has a ToolBar whose
    /// print button (the button tagged 0) does nothing; Enable makes it print the previewed
    /// document, as the button does on Windows. The Windows dialog has a ToolStrip instead, so
    /// nothing is added there.
    /// </summary>
    public static class PreviewPrint
    {
        public static void Enable(PrintPreviewDialog dlg)
        {
            foreach (System.Windows.Forms.Control ctl in dlg.Controls)
            {
                ToolBar tbPreview = ctl as ToolBar;
                if (tbPreview == null) continue;
                tbPreview.ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
                {
                    if (!Equals(e.Button.Tag, 0)) return;
                    // The preview keeps its own controller on the document; printing through it
                    // would only redraw the preview.
                    PrintController pcPreview = dlg.Document.PrintController;
                    dlg.Document.PrintController = new StandardPrintController();
                    try
                    {
                        dlg.Document.Print();
                    }
                    finally
                    {
                        dlg.Document.PrintController = pcPreview;
                    }
                };
            }
        }
    }
}
