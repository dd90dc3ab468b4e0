using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorsaRix.Common
{
    /// <summary>
    /// Relabels the buttons of the next message box shown on the calling thread. Message boxes
    /// here are managed forms, so a timer on that thread finds the box once it is open and gives
    /// its buttons the texts in order, left to right.
    /// </summary>
    static class Nobugz
    {
        internal static void PatchMsgBox(string[] texts)
        {
            try
            {
                List<Form> openBefore = new List<Form>();
                foreach (Form open in Application.OpenForms)
                {
                    openBefore.Add(open);
                }
                Timer timer = new Timer();
                int ticks = 0;
                bool found = false;
                timer.Interval = 10;
                timer.Tick += delegate
                {
                    try
                    {
                        foreach (Form box in Application.OpenForms)
                        {
                            if (openBefore.Contains(box) || box.GetType().Name != "MessageBoxForm")
                            {
                                continue;
                            }
                            List<Button> buttons = new List<Button>();
                            foreach (Control item in box.Controls)
                            {
                                if (item is Button)
                                {
                                    buttons.Add((Button)item);
                                }
                            }
                            buttons.Sort((a, b) => a.Left.CompareTo(b.Left));
                            for (int i = 0; i < buttons.Count && i < texts.Length; i++)
                            {
                                buttons[i].Text = texts[i];
                            }
                            found = true;
                            break;
                        }
                    }
                    catch
                    { }
                    // The box is looked for during ten seconds at most.
                    if (found || ++ticks > 1000)
                    {
                        timer.Dispose();
                    }
                };
                timer.Start();
            }
            catch
            { }
        }
    }
}
