using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The extractor's XmlDocument is static, so tests that load files must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ewid.Gml.Extractor.Tests
{
    /// <summary>
    /// Under Mono a message box or file dialog waits until it is closed: a Timer on the test's
    /// thread hands each modal form that opens during the action to the answer.
    /// </summary>
    static class Dialogs
    {
        public static List<Form> Answer(Action action, Action<Form> answer)
        {
            var answered = new List<Form>();

            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                    {
                        answered.Add(form);
                        answer(form);
                    }
                };
                timer.Start();
                action();
            }

            return answered;
        }

        public static List<Form> Close(Action action)
        {
            return Answer(action, box => box.Close());
        }

        /// <summary>
        /// Types the path into the file name box of Mono's file dialog and presses its Open button.
        /// </summary>
        public static void OpenFile(Form dialog, string path)
        {
            var controls = dialog.Controls.Cast<Control>().ToList();
            controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
        }
    }
}
