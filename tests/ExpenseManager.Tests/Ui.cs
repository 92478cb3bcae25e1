/*
 * Drives the module through its host window, as a user would. Each Ui resets the seed data and
 * hooks ExMessageBox so every message text is recorded and Yes/No questions return Answer. It then
 * builds the module in a MainWindow for the named user and shows it. Get, Click, Type, Select and
 * Menu find controls by name and fire their events, pumping messages so handlers finish before the
 * call returns. Dialog deals with modal forms, and Dispose removes the hook. Test parallelization
 * is turned off at assembly level, because the seed data and the hook are static and shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities.IO;
using ExpenseManager;
using Host;
using SupportLibrary.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExpenseManager.Tests
{
    /// <summary>Drives the module as a user does: the host window, its buttons and its dialogs.</summary>
    public class Ui : IDisposable
    {
        public readonly MainWindow Window;
        public readonly ExpenseManagerModule Module;
        public readonly List<string> Messages = new List<string>();
        /// <summary>How the user answers a Yes/No question.</summary>
        public DialogResult Answer = DialogResult.Yes;

        public Ui(string userName = "admin")
        {
            SeedData.Reset();
            ExMessageBox.Answer = (text, buttons) =>
            {
                Messages.Add(text);
                // Yes/No questions get Answer; every other box is treated as if OK were pressed.
                return buttons == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
            };
            Module = new ExpenseManagerModule();
            Window = new MainWindow(SeedData.Load().Users.Single(u => u.UserName == userName), Module);
            Window.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches all nested controls; the name must match exactly one of them.
            return (T)Window.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a control; a hidden or disabled one does not answer.</summary>
        public void Click(string name)
        {
            Control control = Get<Control>(name);
            // A hidden or disabled control fails the test instead of being clicked without effect.
            Assert.True(control.Visible && control.Enabled, name + " cannot be clicked");
            // OnClick is protected on Control, so it is invoked through reflection; this works for
            // any control type and raises its Click event.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public void Type(string name, string text)
        {
            // Setting Text directly raises TextChanged as typing would, but no key events.
            Get<Control>(name).Text = text;
        }

        /// <summary>Selects the row of a list whose first cell is text, as a click on it does.</summary>
        public ListViewItem Select(string list, string text)
        {
            // The first cell must match exactly one row; selecting it raises the list's selection
            // events.
            ListViewItem item = Get<ListView>(list).Items.Cast<ListViewItem>().Single(i => i.Text == text);
            item.Selected = true;
            Application.DoEvents();
            return item;
        }

        public void Menu(string functionId)
        {
            // Only second-level menu items are searched, so functionId must name an item inside a
            // top menu.
            Window.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => i.Name == functionId).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs open, which shows a modal T; inspect sees it, then the user closes it.</summary>
        public static void Dialog<T>(Action open, Action<T> inspect) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            // A WinForms timer ticks on the UI thread, so it still runs while open() is blocked in
            // the dialog's modal loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Waits until a visible modal T is present; earlier ticks return and retry.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null) return;
                timer.Stop();
                seen = true;
                // Exceptions are caught so the dialog still closes and open() can return; they are
                // rethrown afterwards.
                try { inspect(dialog); } catch (Exception e) { failure = e; }
                // Closing the dialog ends its modal loop, so open() returns.
                dialog.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            // If no matching dialog appeared before open() returned, the test fails here.
            Assert.True(seen, typeof(T).Name + " was not shown");
            if (failure != null) throw new Exception(typeof(T).Name + ": " + failure.Message, failure);
        }

        public void Dispose()
        {
            // Removes the hook so the next Ui or test does not send messages to this instance's
            // list.
            ExMessageBox.Answer = null;
            Window.Dispose();
        }
    }
}
