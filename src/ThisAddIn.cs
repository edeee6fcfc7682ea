/*
 * Word add-in entry: on Startup it stores Word's Application and its version string in the static
 * fields of xyf, and it hands Word a Ribbon1 as its ribbon.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Word;

namespace RalroDex
{
    public class ThisAddIn : AddIn
    {
        public ThisAddIn()
        {
            Startup += ThisAddIn_Startup;
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            xyf.objWord = Application;
            xyf.sVersion = Application.Version;
        }

        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon1();
        }
    }
}
