using System.Configuration;
using System.Data;
using System.Data.Common;
using XmlForm.XForm;
using XmlForm.XQuery;
using Xunit;

public class Where : XWhere {
    public Where(XForm ParentSheet) : base(ParentSheet, "W", "Shop", null) { }
    public void Pick(string TableNames) { Ok(TableNames); }
    public void Drop() { Cancel(); }
}

public class XQueryTests {
    static XQuery Open() {
        var cs = ConfigurationManager.ConnectionStrings["Shop"];
        var cn = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
        cn.ConnectionString = cs.ConnectionString;
        cn.Open();
        var c = cn.CreateCommand();
        c.CommandText = "DROP TABLE IF EXISTS A; DROP TABLE IF EXISTS B; CREATE TABLE A AS SELECT 1 Id UNION SELECT 2; CREATE TABLE B AS SELECT 3 Id";
        c.ExecuteNonQuery();
        cn.Close();
        var d = new DataSet();
        foreach (var t in new[] { "A", "B" })
            d.Tables.Add(t).Columns.Add("Id", typeof(int)).Table.Rows.Add(7);
        d.WriteXmlSchema("q.xsd");
        d.WriteXml("q.xml");
        return new XQuery(null, "Q", "Shop", "q.xsd", "q.xml");
    }
    static void Gone(Where w) {
        Assert.False(XForm.Sheets.ContainsKey("W"));
        Assert.True(w.IsDisposed);
    }
    [Fact]
    public void OpensFromXsdAndXml() {
        var q = Open();
        Assert.Equal(7, q.ds.Tables["A"].Rows[0]["Id"]);
        Assert.Equal("A", q.CurrentTable);
        Assert.Same(q, XForm.Sheets["Q"]);
    }
    [Fact]
    public void OkRequeriesItsQueryScreen() {
        var q = Open();
        var w = new Where(q);
        w.Pick(" A , B ");
        Assert.Equal(2, q.ds.Tables["A"].Rows.Count);
        Assert.Equal(3, q.ds.Tables["B"].Rows[0]["Id"]);
        Gone(w);
        q = Open();
        new Where(q).Pick(" ");
        Assert.Equal(2, q.ds.Tables["A"].Rows.Count);
        Assert.Equal(7, q.ds.Tables["B"].Rows[0]["Id"]);
        var p = new XForm(null, "X", "Shop", null);
        w = new Where(p);
        w.Pick("A");
        Assert.Empty(p.ds.Tables);
        Gone(w);
    }
    [Fact]
    public void CancelOnlyCloses() {
        var q = Open();
        var w = new Where(q);
        w.Drop();
        Assert.Single(q.ds.Tables["A"].Rows);
        Gone(w);
    }
}
