// Stand-in for the clinic's module framework (BaseImplementModule, Communication, ISevicesLib.IModules):
// a module keeps its functions by id, activates them, and shows their forms in the placeholder.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Functions;
using Communication;
using Communication.Module;
using Entities;
using ISevicesLib.IModules;
using Monitors;

namespace Communication
{
    /// <summary>The host's main window as a module sees it.</summary>
    public interface IMainframe
    {
        UserEntity getUser();
        void setCaptionWindow(string caption);
    }
}

namespace Communication.Module
{
    public interface IFunction
    {
        string FunctionID { get; }
        string FunctionName { get; }
        object Tag { get; set; }
        void start();
    }
}

namespace ISevicesLib.IModules
{
    public interface IModule
    {
        string ModuleID { get; }
        string ModuleName { get; }
        IMainframe Mainframe { get; }
        Monitor Monitor { get; }
        event EventHandler OnActiveModule;
        event EventHandler OnActiveFunction;
        event EventHandler OnUnActiveFunction;
        IList<IFunction> Functions { get; }
        IFunction getFunctionWithId(string functionId);
        void activeWithFunction(string functionId);
        void Show(Type formType);
    }
}

namespace BaseImplementModule.Commons.Functions
{
    public abstract class AbsFunction : IFunction
    {
        public abstract string Description { get; }
        public abstract string FunctionID { get; }
        public abstract string FunctionName { get; }
        public object Tag { get; set; }
        public IModule Module { get; private set; }
        public abstract void start();
        protected abstract void Init();

        internal void Register(IModule module)
        {
            Module = module;
            Init();
        }
    }
}

namespace BaseImplementModule.Commons.Forms
{
    /// <summary>What the module hands to every form it shows.</summary>
    public interface IModuleForm
    {
        IModule Module { get; set; }
        Monitor Monitor { get; set; }
        void connectHandler();
        void LoadData();
    }

    /// <summary>A function's screen, shown inside the placeholder's panel.</summary>
    public class BaseForm : UserControl, IModuleForm
    {
        public string FunctionID { get; set; }
        public IModule Module { get; set; }
        public Monitor Monitor { get; set; }
        public bool IsReadOnly { get { return BaseDialog.UserIsReadOnly(Module); } }
        public virtual void connectHandler() { }
        public virtual void LoadData() { }
    }

    /// <summary>A modal window of a function.</summary>
    public class BaseDialog : Form, IModuleForm
    {
        public string FunctionID { get; set; }
        public IModule Module { get; set; }
        public Monitor Monitor { get; set; }
        public bool IsReadOnly { get { return UserIsReadOnly(Module); } }
        public virtual void connectHandler() { }
        public virtual void LoadData() { }

        internal static bool UserIsReadOnly(IModule module)
        {
            UserEntity user = module == null || module.Mainframe == null ? null : module.Mainframe.getUser();
            return user != null && user.Group != null && user.Group.IsReadOnly;
        }
    }

    /// <summary>The module's screen: a header of function buttons above the panel that holds the active form.</summary>
    public abstract class BaseFormSpaceHolder : UserControl
    {
        protected Panel headerPanel_FunctionButton = new Panel();

        protected BaseFormSpaceHolder()
        {
            Size = new System.Drawing.Size(858, 492);
            headerPanel_FunctionButton.Location = new System.Drawing.Point(0, 28);
            headerPanel_FunctionButton.Size = new System.Drawing.Size(858, 40);
            headerPanel_FunctionButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(headerPanel_FunctionButton);
        }

        public IModule Module { get; set; }
        public abstract Control.ControlCollection FormContainer { get; }
        public virtual void Init() { }
    }
}

namespace BaseImplementModule.Base
{
    /// <summary>A module: its functions by id, the active one, and the forms it has made.</summary>
    public abstract class BaseModule : IModule
    {
        private readonly List<IFunction> functions = new List<IFunction>();
        private readonly Dictionary<Type, IModuleForm> forms = new Dictionary<Type, IModuleForm>();
        private IFunction activeFunction;

        protected BaseModule(string moduleId, string moduleName)
        {
            ModuleID = moduleId;
            ModuleName = moduleName;
            Monitor = Monitor.getMonitor();
        }

        public string ModuleID { get; private set; }
        public string ModuleName { get; private set; }
        public IMainframe Mainframe { get; private set; }
        public Monitor Monitor { get; private set; }
        public BaseFormSpaceHolder SpaceHolder { get; private set; }
        public IList<IFunction> Functions { get { return functions; } }
        public event EventHandler OnActiveModule;
        public event EventHandler OnActiveFunction;
        public event EventHandler OnUnActiveFunction;

        protected void addFunction(AbsFunction function)
        {
            function.Register(this);
            functions.Add(function);
        }

        protected void setSpaceHolder(BaseFormSpaceHolder spaceHolder)
        {
            SpaceHolder = spaceHolder;
            spaceHolder.Module = this;
        }

        /// <summary>Called by the host once the module has registered its functions and placeholder.</summary>
        public void start(IMainframe mainframe)
        {
            Mainframe = mainframe;
            SpaceHolder.Init();
        }

        public void activeModule()
        {
            if (OnActiveModule != null) OnActiveModule(this, EventArgs.Empty);
        }

        public IFunction getFunctionWithId(string functionId)
        {
            return functions.Find(f => f.FunctionID == functionId);
        }

        public void activeWithFunction(string functionId)
        {
            IFunction function = getFunctionWithId(functionId);
            if (function == null) return;
            if (activeFunction != null && OnUnActiveFunction != null) OnUnActiveFunction(activeFunction, EventArgs.Empty);
            activeFunction = function;
            if (OnActiveFunction != null) OnActiveFunction(function, EventArgs.Empty);
            function.start();
        }

        public void Show(Type formType)
        {
            IModuleForm form;
            if (!forms.TryGetValue(formType, out form))
            {
                form = (IModuleForm)Activator.CreateInstance(formType);
                form.Module = this;
                form.Monitor = Monitor;
                form.connectHandler();
                forms[formType] = form;
            }
            BaseDialog dialog = form as BaseDialog;
            if (dialog != null)
            {
                form.LoadData();
                if (!dialog.Visible) dialog.ShowDialog();
                return;
            }
            Control control = (Control)form;
            if (!SpaceHolder.FormContainer.Contains(control))
            {
                SpaceHolder.FormContainer.Clear();
                control.Dock = DockStyle.Fill;
                SpaceHolder.FormContainer.Add(control);
            }
            form.LoadData();
        }
    }
}

namespace BaseImplementModule.Function_Menu
{
    /// <summary>An item of the host's function menu: clicking it activates its function in the module.</summary>
    public class FunctionMenuItem : ToolStripMenuItem
    {
        public FunctionMenuItem(IModule module, IFunction function) : base(function.FunctionName)
        {
            Name = function.FunctionID;
            Click += delegate { module.activeWithFunction(function.FunctionID); };
        }
    }
}
