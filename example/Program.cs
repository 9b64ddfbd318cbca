/*
 * Shows the Orders table of the Shop database in a grid and opens a modal Where dialog from a
 * button; the dialog's OK and Cancel buttons call the base Ok and Cancel.
 */
using System.Data;
using System.Windows.Forms;
using XmlForm.XQuery;

namespace Shop {
    class Where : XWhere {
        public Where(XQuery List) : base(List, null) {
            Controls.Add(new Button { Text = "OK" });
            Controls.Add(new Button { Text = "Cancel", Left = 80 });
            Controls[0].Click += (s, e) => Ok(null);
            Controls[1].Click += (s, e) => Cancel();
        }
    }
    static class Program {
        static void Main() {
            XQuery List = new XQuery(null, "Orders", "Shop", new DataSet { Tables = { "Orders" } }, null, null);
            List.Requery("Orders");
            List.Controls.Add(new DataGridView { AllowUserToAddRows = false, DataSource = List.ds.Tables[0], Dock = DockStyle.Fill });
            List.Controls.Add(new Button { Text = "Where...", Dock = DockStyle.Top });
            // Index 1 is the Where button because the grid was added first, at index 0.
            List.Controls[1].Click += (s, e) => new Where(List).ShowDialog(List);
            Application.Run(List);
        }
    }
}
