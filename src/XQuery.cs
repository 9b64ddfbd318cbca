/*
 * Defines a form type built on XmlForm.XForm.XForm that adds no members of its own, and each
 * constructor hands its arguments unchanged to the base constructor with the same shape. XWhere.Ok
 * checks whether its parent is an XQuery before asking it to requery.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace XmlForm.XQuery {
    public class XQuery : XmlForm.XForm.XForm {
        public XQuery() { }
        public XQuery(XmlForm.XForm.XForm ParentSheet, string XmlName) : base(ParentSheet, XmlName) { }
        public XQuery(XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, string XmlName) : base(ParentSheet, SheetName,DatabaseName, XmlName) { }
        public XQuery(XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, string XsdName, string XmlName) : base(ParentSheet, SheetName,DatabaseName,XsdName,XmlName) { }
        /// <summary>
        /// Putting XsdName first keeps this overload distinct from the one above, which takes the
        /// same five values in another order.
        /// </summary>
        public XQuery(string XsdName, XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, string XmlName) : base(XsdName, ParentSheet, SheetName, DatabaseName, XmlName) { }
        public XQuery(XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, string XsdName, string XmlName, string RptName) : base(ParentSheet,SheetName,DatabaseName,XsdName,XmlName,RptName){ }
        public XQuery(XmlForm.XForm.XForm ParentSheet, string SheetName, string DatabaseName, DataSet ds, string XmlName, string RptName) : base(ParentSheet, SheetName, DatabaseName, ds, XmlName, RptName) { }
    }
}
