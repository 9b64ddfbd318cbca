/*
 * Tests the XQuery sheet and its Where dialog against a SQLite file that Open rebuilds. Open gives
 * a sheet whose tables A and B each start with one XML row of Id 7, so any table that gets
 * requeried shows the database rows instead. Gone checks that a dialog closed by Ok or Cancel has
 * left Sheets and is disposed.
 */
using System.Data;
using System.Diagnostics;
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
        // On the database side, A holds ids 1 and 2 and B holds id 3.
        Process.Start("sqlite3", "shop.db \"DROP TABLE IF EXISTS A; DROP TABLE IF EXISTS B; CREATE TABLE A AS SELECT 1 Id UNION SELECT 2; CREATE TABLE B AS SELECT 3 Id\"").WaitForExit();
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
    [Theory]
    [InlineData(" A , B ", 3)]
    [InlineData(" ", 7)]
    public void OkRequeriesTheListedTablesOrTheCurrentOne(string TableNames, int IdOfB) {
        var q = Open();
        var w = new Where(q);
        w.Pick(TableNames);
        Assert.Equal(2, q.ds.Tables["A"].Rows.Count);
        Assert.Equal(IdOfB, q.ds.Tables["B"].Rows[0]["Id"]);
        Gone(w);
    }
    [Fact]
    public void OkOnAnotherParentAndCancelRequeryNothing() {
        // A plain XForm parent, not an XQuery, gets nothing requeried by Ok.
        var p = new XForm(null, "X", "Shop", null);
        var w = new Where(p);
        w.Pick("A");
        Assert.Empty(p.ds.Tables);
        Gone(w);
        var q = Open();
        w = new Where(q);
        w.Drop();
        Assert.Single(q.ds.Tables["A"].Rows);
        Gone(w);
    }
}
