using System;
using System.Runtime.InteropServices; //add for using COM
using PRINTHANDLERLib; //To have a complete access to the print handler

namespace QMPrintHandler
{
    /// <summary>
    /// No class interface is generated, so COM callers reach this class only through IModulePrint.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8780E583-102F-4372-AC59-FC46E861A307")] //Must be unique
    public class QMGeneralPrintHandler : IModulePrint
    {
        public void Print(object pDispNoahPrint)
        {
            try
            {
                QMGui.QuestionnairePrint qp = new QMGui.QuestionnairePrint();
                qp.PrintFromSB(pDispNoahPrint);
            }
            finally
            {
                // Releases the caller's COM reference once PrintFromSB returns or throws; the
                // object must not be used afterwards.
                if (System.Runtime.InteropServices.Marshal.IsComObject(pDispNoahPrint))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(pDispNoahPrint);
            }
        }
    }
}
