namespace MapInXL
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Globals
    {
        
        private static MapinxlAddin _MapinxlAddin;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        private Globals()
        {
        }
        
        internal static MapinxlAddin MapinxlAddin
        {
            get
            {
                return _MapinxlAddin;
            }
            set
            {
                if ((_MapinxlAddin == null))
                {
                    _MapinxlAddin = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection();
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
