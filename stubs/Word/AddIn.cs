// Stand-in for the VSTO runtime: the add-in base class, and the call by which Word starts an add-in.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Tools.Word
{
    public class AddIn
    {
        public Application Application;
        public event EventHandler Startup;

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        public static IRibbonExtensibility Start(Assembly addIn, Application application)
        {
            var instance = (AddIn)Activator.CreateInstance(addIn.GetTypes().First(t => t.IsSubclassOf(typeof(AddIn))));
            instance.Application = application;
            instance.Startup?.Invoke(instance, EventArgs.Empty);
            return instance.CreateRibbonExtensibilityObject();
        }
    }
}
