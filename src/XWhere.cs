/*
 * Provides a child form whose Ok and Cancel both drop its SheetName entry from Sheets and close
 * it, and Ok first asks an XQuery parent to requery the affected tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace XmlForm.XQuery {
    public class XWhere : XmlForm.XForm.XForm {
        public XWhere() { }
        public XWhere(XmlForm.XForm.XForm ParentSheet, string XmlName) : base(ParentSheet, XmlName) { }
        public XWhere(XmlForm.XForm.XForm ParentSheet, string SheetName,string DatabaseName, string XmlName) : base(ParentSheet,SheetName,DatabaseName, XmlName) { }
        public XWhere(XmlForm.XForm.XForm ParentSheet, string SheetName,string DatabaseName,string XsdName, string XmlName) : base(ParentSheet,SheetName,DatabaseName,XsdName, XmlName) { }
        public XWhere(string XsdName, XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, string XmlName) : base(XsdName, ParentSheet, SheetName, DatabaseName, XmlName) { }
        /// <summary>
        /// TableNames is a comma-separated list, so "Orders, Lines" makes the parent run
        /// Requery("Orders") then Requery("Lines"), while null or blank text requeries the parent's
        /// CurrentTable instead.
        /// </summary>
        protected void Ok(string TableNames) {
            if (ParentSheet is XQuery) {
                if ((TableNames == null) || TableNames.Trim()=="")
                    ParentSheet.Requery(ParentSheet.CurrentTable);
                else {
                    foreach (string s in TableNames.Split(','))
                        ParentSheet.Requery(s.Trim());
                }
            }
            // A null SheetName means there is no entry to remove, so only Close runs.
            if(SheetName!=null)
                Sheets.Remove(SheetName);
            Close();
        }
        /// <summary>
        /// Closes without requerying the parent, unlike Ok.
        /// </summary>
        protected virtual void Cancel() {
            if(SheetName!=null)
                Sheets.Remove(SheetName);
            Close();
        }
    }
}
