/*
 * A sheet form that owns a DataSet and can refill its tables from a configured database. The
 * DataSet is either built from an optional XSD schema or passed in ready-made, and optional XML
 * data is then loaded into it. Every constructor except the parameterless one funnels into the
 * DataSet overload, which loads the XML, takes the first table as CurrentTable and registers the
 * sheet in Sheets under its name. Requery looks up the connection by DatabaseName on each call.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace XmlForm.XForm {
    /// <summary>Base form of every sheet; Sheets holds the open sheets by name.</summary>
    public class XForm : Form {
        public static Dictionary<string, XForm> Sheets = new Dictionary<string, XForm>();
        public XForm ParentSheet;
        public string SheetName, DatabaseName, CurrentTable;
        public DataSet ds;
        public XForm() { }
        public XForm(XForm ParentSheet, string XmlName) : this(ParentSheet, null, null, XmlName) { }
        public XForm(XForm ParentSheet, string SheetName, string DatabaseName, string XmlName) : this(ParentSheet, SheetName, DatabaseName, null, XmlName) { }
        public XForm(XForm ParentSheet, string SheetName, string DatabaseName, string XsdName, string XmlName) : this(ParentSheet, SheetName, DatabaseName, XsdName, XmlName, null) { }
        public XForm(string XsdName, XForm ParentSheet, string SheetName, string DatabaseName, string XmlName) : this(ParentSheet, SheetName, DatabaseName, XsdName, XmlName) { }
        public XForm(XForm ParentSheet, string SheetName, string DatabaseName, string XsdName, string XmlName, string RptName) : this(ParentSheet, SheetName, DatabaseName, Schema(XsdName), XmlName, RptName) { }
        public XForm(XForm ParentSheet, string SheetName, string DatabaseName, DataSet ds, string XmlName, string RptName) {
            this.ParentSheet = ParentSheet;
            this.SheetName = SheetName;
            this.DatabaseName = DatabaseName;
            this.ds = ds;
            if (XmlName != null)
                ds.ReadXml(XmlName);
            // With no tables, CurrentTable stays null.
            if (ds.Tables.Count > 0)
                CurrentTable = ds.Tables[0].TableName;
            // A later sheet with the same SheetName replaces the earlier entry.
            if (SheetName != null)
                Sheets[SheetName] = this;
        }
        static DataSet Schema(string XsdName) {
            DataSet ds = new DataSet();
            if (XsdName != null)
                ds.ReadXmlSchema(XsdName);
            return ds;
        }
        public void Requery(string TableName) {
            // The lookup gives null when DatabaseName has no configured connection string, and the
            // next line then throws.
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[DatabaseName];
            DbProviderFactory f = DbProviderFactories.GetFactory(cs.ProviderName);
            DbDataAdapter da = f.CreateDataAdapter();
            da.SelectCommand = f.CreateConnection().CreateCommand();
            da.SelectCommand.Connection.ConnectionString = cs.ConnectionString;
            da.SelectCommand.CommandText = "SELECT * FROM " + TableName;
            // Clearing first keeps Fill from appending the fresh rows after the old ones: table A,
            // holding one row from XML, ends up with just the two database rows.
            ds.Tables[TableName]?.Clear();
            da.Fill(ds, TableName);
        }
    }
}
