// Stand-in for the clinic's main program (not rebuilt): signs in a user from the seed data, loads the
// income and expense module, shows its placeholder under a function menu and opens MD_06_03.
using System;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Base;
using BaseImplementModule.Function_Menu;
using Communication;
using Communication.Module;
using Entities;
using Entities.IO;
using ExpenseManager;

namespace Host
{
    public class MainWindow : Form, IMainframe
    {
        private readonly UserEntity user;
        private readonly BaseModule module;

        public MainWindow(UserEntity user, BaseModule module)
        {
            this.user = user;
            this.module = module;
            Size = new System.Drawing.Size(920, 680);
            module.start(this);
            module.SpaceHolder.Dock = DockStyle.Fill;
            Controls.Add(module.SpaceHolder);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem functions = new ToolStripMenuItem("Chức năng");
            foreach (IFunction function in module.Functions)
                functions.DropDownItems.Add(new FunctionMenuItem(module, function));
            menu.Items.Add(functions);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        public UserEntity getUser() { return user; }

        public void setCaptionWindow(string caption) { Text = caption; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            module.activeModule();
            module.activeWithFunction("MD_06_03");
        }

        /// <summary>Signs in the user named by the first argument, or the first user of the seed data.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            UserEntity user = SeedData.Load().Users.First(u => args.Length == 0 || u.UserName == args[0]);
            Application.Run(new MainWindow(user, new ExpenseManagerModule()));
        }
    }
}
