// Stand-in for the add-in framework's XLL module (AddinExpress.MSO), which can't be had here:
// it keeps the list of registered modules and raises OnInitialize when a host calls Initialize.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public class ADXXLLModule : Component
    {
        public static readonly List<Type> RegisteredModules = new List<Type>();

        public static ADXXLLModule CurrentInstance { get; private set; }

        public ADXXLLModule()
        {
            CurrentInstance = this;
        }

        // No Excel here.
        public object HostApplication { get { return null; } }

        public string AddinName { get; set; }

        public string HelpFile { get; set; }

        public event EventHandler OnInitialize;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        // What the framework does when Excel loads the XLL.
        public void Initialize()
        {
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        public static void RegisterXLLInternal(Type t)
        {
            RegisteredModules.Add(t);
        }

        public static void UnregisterXLLInternal(Type t)
        {
            RegisteredModules.Remove(t);
        }
    }
}
