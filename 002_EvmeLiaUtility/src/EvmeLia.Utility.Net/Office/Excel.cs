using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Windows.Forms;


namespace EvmeLia.Utility.Net.Office
{
    /// <summary>
    /// Wraps one Excel application, one workbook and its first worksheet. Open must succeed before
    /// the cell methods are used, and Close releases all three.
    /// </summary>
    public class Excel
    {
        Microsoft.Office.Interop.Excel.Application _excel = null;
        Microsoft.Office.Interop.Excel.Workbook _workbook = null;
        Microsoft.Office.Interop.Excel.Worksheet _sheet = null;
        /// <summary>
        /// Missing.Value tells COM to use the default of an optional parameter.
        /// </summary>
        object Excelnull { get { return System.Reflection.Missing.Value; } }

        #region Public Methods

        /// <summary>
        /// Abre un excel determinado.
        /// </summary>
        /// <param name="file">Path del archivo a abrir.</param>
        /// <param name="readOnly">Indicador de si el modo de apertura será de solo lectura.</param>
        /// <param name="visible">True si se desea que el excel se vea, false para que corra en background.</param>
        public void Open(string file, bool readOnly, bool visible)
        {
            try
            {
                _excel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                _workbook = _excel.Workbooks.Open
                    (file, 0, readOnly, 5, "", "", false,
                    Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                    "", true, false, 0, true, false, false);

                // Excel collections are 1-based, so index 1 is the first worksheet.
                _sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[1];

                _excel.Visible = visible;
            }
            catch (Exception e)
            {
                string message = e.Message;
                // A failed Open closes and releases whatever was created before the exception is
                // rethrown, so a half-opened hidden Excel instance is not left behind.
                this.Close();
                throw;
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Escribe la celda determinada con el valor indicado.
        /// </summary>
        /// <param name="celladdress">Addres de la celda a escribir.</param>
        /// <param name="value">Valor que se desea escribir.</param>
        public void WriteCell(string celladdress, object value)
        {
            try
            {
                // Passing the same address twice selects a single cell. Value2 writes the raw
                // value without the Currency and Date conversions of Value.
                _sheet.get_Range(celladdress, celladdress).Value2 = value;
            }
            catch (Exception e)
            {
                string message = e.Message;
                throw;
            }
        }

        //ejemplo: "[macro]TestRun" 
        public void ExecuteMacro(string macro)
        {
            try
            {
                // Application.Run is called late-bound with the macro name as given, in the form
                // shown in the comment above.
                _excel.GetType().InvokeMember("Run",
                    System.Reflection.BindingFlags.InvokeMethod, null,
                    _excel, new object[] { macro });
            }
            catch (Exception e)
            {
                string message = e.Message;
                throw;
            }
        }

        /// <summary>
        /// Lee la celda determinada.
        /// </summary>
        /// <param name="celladdress">Addres de la celda a leer.</param>
        /// <returns>Valor en string de la celda en cuestión.</returns>
        public string ReadCell(string celladdress)
        {
            string sValue = "";
            try
            {
                // An empty cell reads as null, which Convert.ToString turns into an empty string.
                // A failed read also returns an empty string instead of throwing.
                object oValue = _sheet.get_Range(celladdress, celladdress).Value2;
                sValue = Convert.ToString(oValue);
            }
            catch (Exception e)
            {
                string message = e.Message;
                sValue = "";
            }
            return sValue;
        }

        /// <summary>
        /// Recalcula todas las celdas que poseen fromulas.
        /// </summary>
        public void Recalc()
        {
            try
            {
                // Only the first worksheet is recalculated, not the whole workbook.
                _sheet.Calculate();
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
        }

        /// <summary>
        /// Lee la celda determinada.
        /// </summary>
        /// <param name="celladdress">Addres de la celda a leer.</param>
        /// <param name="decimals">Cantidad de decimales.</param>
        /// <returns>Valor numerico de la celda en cuestión.</returns>
        public double ReadCell(string celladdress, int decimals)
        {
            double dValue = 0;
            try
            {
                object oValue = _sheet.get_Range(celladdress, celladdress).Value2;
                // For example, 3.14159 with decimals 2 gives 3.14. An empty cell, text, a failed
                // read or decimals outside 0 to 15 all return 0.
                dValue = Math.Round(Convert.ToDouble(oValue), decimals);
            }
            catch (Exception e)
            {
                string message = e.Message;
                dValue = 0;
            }
            return dValue;
        }

        public void Close()
        {
            // The workbook is closed and Excel quit before the COM references are released. Each
            // step catches its own errors, so one failure does not skip the later releases, and
            // null fields are tolerated.
            TryClose(_workbook);
            TryQuit(_excel);
            releaseObject(_sheet);
            releaseObject(_workbook);
            releaseObject(_excel);
        }
        #endregion

        #region Private Methods

        private void TryClose(Microsoft.Office.Interop.Excel.Workbook workbook)
        {
            try
            {
                // False discards unsaved changes without prompting.
                workbook.Close(false, Excelnull, Excelnull);
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
        }

        private void TryQuit(Microsoft.Office.Interop.Excel.Application excel)
        {
            try
            {
                excel.Quit();
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
        }

        private void releaseObject(object obj)
        {
            try
            {
                // This drops the runtime wrapper's hold on the COM object. GC.Collect then lets
                // any remaining wrappers be finalized.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);

                obj = null;
            }
            catch (Exception )
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
            obj = null;
        }
        #endregion
    }
}
