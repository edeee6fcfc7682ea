// Stand-in for Office's shared library (Microsoft.Office.Core): the ribbon interfaces and the built-in commands.
using System;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
    }

    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
    }

    public class CommandBars
    {
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            return new CommandBarControl { Id = (int)Id };
        }
    }

    public class CommandBarControl
    {
        public int Id;

        // Word would open the built-in dialog or command; the stand-in has none to show.
        public void Execute()
        {
            Console.WriteLine("Word ran built-in control " + Id);
        }
    }
}
