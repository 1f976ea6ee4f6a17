/*
 * A list view with a first/previous/next/last paging bar that never queries data itself. The
 * owner's query fills nMax and dataTable for the page starting at nCurrent, then calls LoadData.
 * LoadData recomputes pageCount, clamps pageCurrent, rebuilds the columns and rows and refreshes
 * the bar. A paging button goes through GoPage, which moves pageCurrent and nCurrent and invokes
 * listviewitemPageUpdate so the owner runs its query again.
 */
using cyriZa.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.Controls
{
    /// <summary>
    /// 分页列表：查询方法按 nCurrent/pageSize 取一页数据放入 dataTable，再调用 LoadData 显示；
    /// 翻页时重新计算 nCurrent 并调用 listviewitemPageUpdate 重新查询。
    /// </summary>
    public class ListviewitemPage : UserControl
    {
        private readonly ListView listView1 = new ListView();
        private readonly Panel panel1 = new Panel();
        private readonly Button btn_First = new Button();
        private readonly Button btn_Prev = new Button();
        private readonly Button btn_Next = new Button();
        private readonly Button btn_Last = new Button();
        private readonly Label lbl_Page = new Label();

        /// <summary>
        /// 总记录数
        /// </summary>
        public int nMax { get; set; } = 0;
        /// <summary>
        /// 当前页第一条记录的位置
        /// </summary>
        public int nCurrent { get; set; } = 0;
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int pageSize { get; set; } = 30;
        /// <summary>
        /// 总页数
        /// </summary>
        public int pageCount { get; set; } = 1;
        /// <summary>
        /// 当前页
        /// </summary>
        public int pageCurrent { get; set; } = 1;
        /// <summary>
        /// 当前页数据
        /// </summary>
        public DataTable dataTable { get; set; }
        /// <summary>
        /// 翻页查询
        /// </summary>
        public ListviewitemPageUpdate listviewitemPageUpdate { get; set; }
        /// <summary>
        /// 双击行
        /// </summary>
        public LvPage_Btn_MouseDoubleClick btn_MouseDoubleClick { get; set; }

        public ListviewitemPage()
        {
            listView1.Dock = DockStyle.Fill;
            listView1.View = View.Details;
            listView1.CheckBoxes = true;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.MultiSelect = false;
            listView1.MouseDoubleClick += ListView1_MouseDoubleClick;

            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 30;
            AddButton(btn_First, "首页", 0);
            AddButton(btn_Prev, "上一页", 1);
            AddButton(btn_Next, "下一页", 2);
            AddButton(btn_Last, "尾页", 3);
            lbl_Page.AutoSize = true;
            // The label goes after the four buttons, which start at x = 4, 82, 160 and 238 and are
            // 72 wide. The last button ends at 310, so the label sits at 322.
            lbl_Page.Location = new Point(4 * 78 + 10, 8);
            panel1.Controls.Add(lbl_Page);
            btn_First.Click += (s, e) => GoPage(1);
            // Prev on page 1 asks for page 0, and Next on the last page asks for a page past
            // pageCount; GoPage ignores both.
            btn_Prev.Click += (s, e) => GoPage(pageCurrent - 1);
            btn_Next.Click += (s, e) => GoPage(pageCurrent + 1);
            btn_Last.Click += (s, e) => GoPage(pageCount);

            // The Fill list view is added before the Bottom panel, so docking lays out the panel
            // first and the list fills only the space above it.
            Controls.Add(listView1);
            Controls.Add(panel1);
            Size = new Size(600, 300);
            // Shows page 1/1 with 0 records and every button disabled until the first LoadData.
            ShowPage();
        }

        private void AddButton(Button button, string text, int index)
        {
            button.Text = text;
            button.Size = new Size(72, 24);
            button.Location = new Point(4 + index * 78, 3);
            panel1.Controls.Add(button);
        }

        /// <summary>
        /// 显示当前页数据
        /// </summary>
        /// <param name="page">最小页码，当前页保持在 page 与总页数之间</param>
        public void LoadData(int page)
        {
            // Ceiling division: nMax 61 with pageSize 30 gives (61 + 29) / 30 = 3 pages. nMax 0
            // gives 0, which is raised to 1 below.
            pageCount = pageSize > 0 ? (nMax + pageSize - 1) / pageSize : 1;
            if (pageCount < 1)
                pageCount = 1;
            // Keeps the current page in range after the total shrinks: page 3 with nMax now 40
            // gives pageCount 2, so pageCurrent becomes 2.
            if (pageCurrent > pageCount)
                pageCurrent = pageCount;
            if (pageCurrent < page)
                pageCurrent = page;

            listView1.BeginUpdate();
            listView1.Items.Clear();
            // Columns are rebuilt from dataTable on every load, so the list shows whatever columns
            // the last query returned.
            listView1.Columns.Clear();
            if (dataTable != null)
            {
                foreach (DataColumn column in dataTable.Columns)
                {
                    listView1.Columns.Add(column.ColumnName, 100);
                }
                foreach (DataRow row in dataTable.Rows)
                {
                    // The first column becomes the item text, which is what GetSelectItem and
                    // GetCheckedItems return.
                    ListViewItem item = new ListViewItem(row[0].ToString());
                    for (int i = 1; i < dataTable.Columns.Count; i++)
                    {
                        item.SubItems.Add(row[i].ToString());
                    }
                    listView1.Items.Add(item);
                }
                // Widths start at 100 and are fitted to the headers only when there are rows.
                if (dataTable.Rows.Count > 0)
                    listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            listView1.EndUpdate();
            ShowPage();
        }

        /// <summary>
        /// 选中行的第一列
        /// </summary>
        /// <returns></returns>
        public string GetSelectItem()
        {
            // MultiSelect is off, so at most one item is selected.
            if (listView1.SelectedItems.Count > 0)
                return listView1.SelectedItems[0].Text;
            return "";
        }

        /// <summary>
        /// 勾选行的第一列，逗号分隔
        /// </summary>
        /// <returns></returns>
        public string GetCheckedItems()
        {
            List<string> items = new List<string>();
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                items.Add(item.Text);
            }
            // No checked rows gives an empty string; two rows give, for example, "A1,B2".
            return string.Join(",", items);
        }

        public ListView GetListView()
        {
            return listView1;
        }

        private void GoPage(int page)
        {
            if (page < 1 || page > pageCount || page == pageCurrent)
                return;
            pageCurrent = page;
            // nCurrent is the zero-based offset of the page's first record: page 3 with 30 per
            // page gives 60.
            nCurrent = (pageCurrent - 1) * pageSize;
            // Without a callback the page fields still change, but nothing reloads and the bar
            // keeps its old text.
            listviewitemPageUpdate?.Invoke();
        }

        private void ShowPage()
        {
            lbl_Page.Text = string.Format("第 {0}/{1} 页  共 {2} 条", pageCurrent, pageCount, nMax);
            btn_First.Enabled = btn_Prev.Enabled = pageCurrent > 1;
            btn_Next.Enabled = btn_Last.Enabled = pageCurrent < pageCount;
        }

        private void ListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_MouseDoubleClick?.Invoke();
        }
    }
}
