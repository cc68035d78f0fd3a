using System;
using System.Linq;
using System.Windows.Forms;
using TORBENOR.FB.ClientUI;

namespace TORBENOR.FB.Tests
{
    /// <summary>
    /// Answers the message boxes a handler shows, so a test can run a handler that asks or reports:
    /// every box that opens while the handler runs is closed with the given answer.
    /// </summary>
    internal static class Dialogs
    {
        public static System.Collections.Generic.List<string> Answer(DialogResult answer, Action handler)
        {
            var answered = new System.Collections.Generic.List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The column-kind form is confirmed with its own button, which builds its data.
                        if (box is ClassDivColumnsKindSetFrm kinds) kinds.btnOK.PerformClick();
                        else box.DialogResult = answer;
                        answered.Add(box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text))
                            + " " + (box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box)));
                    }
                };
                timer.Start();
                handler();
            }
            return answered;
        }
    }
}
