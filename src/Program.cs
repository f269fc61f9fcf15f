/*
 * Starts the program. It builds a window in code, with a property grid that edits the watermark
 * settings and a button that opens the activation dialog modally. When the window closes, the
 * per-user settings are saved.
 */
using System;
using System.Windows.Forms;

namespace GFXMark
{
    static class Program
    {
        /// <summary>
        /// Shows the watermark settings in a property grid, with a button that opens the
        /// activation dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            WMProperties properties = new WMProperties();
            // Reset before the grid gets the object, so the grid first shows the default values.
            properties.setDefaultValues();

            Form mainForm = new Form();
            mainForm.Text = "GFXMark";
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = properties;
            Button btnActivate = new Button();
            btnActivate.Text = "Activate...";
            btnActivate.Dock = DockStyle.Bottom;
            btnActivate.Click += delegate
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it.
                using (ActivateForm form = new ActivateForm())
                    form.ShowDialog(mainForm);
            };
            // The Fill grid is added first, so it sits at index 0 and is docked last. It then
            // takes only the space the Bottom button leaves.
            mainForm.Controls.Add(grid);
            mainForm.Controls.Add(btnActivate);
            // Saves the per-user settings, including the product key, whatever was changed while
            // the window was open.
            mainForm.FormClosed += delegate { GFXSettings.Default.Save(); };
            Application.Run(mainForm);
        }
    }
}
