using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tetra.Tests
{
    /// <summary>
    /// Drives Form1 as a user does: its controls are private, so they are reached by name.
    /// </summary>
    static class Hilfe
    {
        const BindingFlags Alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Starten()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Feld<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Alle).GetValue(form);
        }

        public static void Klick(Form1 form, string name)
        {
            object control = Feld<object>(form, name);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
        }

        public static void FelderKlicken(Form1 form, params int[] felder)
        {
            foreach (int i in felder) Feld<Button[]>(form, "Feldbuttons")[i].PerformClick();
        }

        /// <summary>
        /// Runs aktion; each dialog that it opens is handed in turn to the next of antworten, which
        /// must close it. Returns how many dialogs came up.
        /// </summary>
        public static int MitDialogen(Action aktion, params Action<Form>[] antworten)
        {
            var gesehen = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && f.Visible && !gesehen.Contains(f));
                if (dialog == null || gesehen.Count == antworten.Length) return;
                gesehen.Add(dialog);
                antworten[gesehen.Count - 1](dialog);
            };
            timer.Start();
            aktion();
            timer.Dispose();
            return gesehen.Count;
        }

        public static string Meldung(Form dialog)
        {
            string text = (string)dialog.GetType().GetField("msgbox_text", Alle).GetValue(dialog);
            dialog.Close();
            return text;
        }

        // Types the path into a file dialog and confirms it
        public static void DateiWaehlen(Form dialog, string pfad)
        {
            var alle = dialog.Controls.Cast<Control>().SelectMany(Nachfahren).ToList();
            alle.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pfad;
            alle.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
        }

        static Control[] Nachfahren(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Nachfahren)).ToArray();
        }
    }
}
