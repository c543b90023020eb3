/*
 * Shows one account's customer list and lets the user edit entries or pick one to hand back. When
 * the form is first shown, dataview1 queries N_CUSTOMER for the f_seq in p_Text. When p_Auth is
 * "01" or "02" it also reads N_CUSTOMER_CUST rows, then fills the grid and the count box. Clicking
 * a row copies it into the edit panel, and 저장 checks the panel, writes an N_CUSTOMER_CUST row and
 * reloads the list. Double-click or a key on the grid copies the row into the public p_ properties
 * and closes the form, so p_Text and p_Auth must be set before it is shown and the rest are read
 * after it closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CUSTPOS
{
    public partial class FrmCust : Form
    {
        /// <summary>
        /// Backing fields for the public properties below. Each stays null until something sets it,
        /// so an output read after the form closed without a pick is null.
        /// </summary>
        private string p_Post1;
        private string p_Addr1;
        private string p_Dong1;
        private string p_Dongnm1;
        private string p_COMPNM1;
        private string p_PRS1;
        private string p_DEPT1;
        private string p_TELNO1;
        private string p_ADDR_DETAIL1;
        private string p_HPNO1;
        private string p_Text1;
        private string p_Auth1;

        /// <summary>
        /// p_Post through p_HPNO are outputs. Within this class they are written only by the grid's
        /// KeyPress and DoubleClick handlers, just before Close.
        /// </summary>
        public string p_Post
        {
            get { return p_Post1; }
            set { p_Post1 = value; }
        }
        public string p_Addr
        {
            get { return p_Addr1; }
            set { p_Addr1 = value; }
        }
        public string p_Dong
        {
            get { return p_Dong1; }
            set { p_Dong1 = value; }
        }
        public string p_Dongnm
        {
            get { return p_Dongnm1; }
            set { p_Dongnm1 = value; }
        }
        public string p_COMPNM
        {
            get { return p_COMPNM1; }
            set { p_COMPNM1 = value; }
        }
        public string p_PRS
        {
            get { return p_PRS1; }
            set { p_PRS1 = value; }
        }
        public string p_DEPT
        {
            get { return p_DEPT1; }
            set { p_DEPT1 = value; }
        }
        public string p_TELNO
        {
            get { return p_TELNO1; }
            set { p_TELNO1 = value; }
        }
        public string p_ADDR_DETAIL
        {
            get { return p_ADDR_DETAIL1; }
            set { p_ADDR_DETAIL1 = value; }
        }
        public string p_HPNO
        {
            get { return p_HPNO1; }
            set { p_HPNO1 = value; }
        }
        /// <summary>
        /// Input. It is the f_seq every query branch filters on and the f_seq written into saved
        /// rows. A null value passes through SqlEscape unchanged and concatenates as nothing,
        /// giving '' in the SQL.
        /// </summary>
        public string p_Text
        {
            get { return p_Text1; }
            set { p_Text1 = value; }
        }
        /// <summary>
        /// Input. "01" and "02" each add two N_CUSTOMER_CUST branches to the list query. Any other
        /// value, null included, lists only N_CUSTOMER rows.
        /// </summary>
        public string p_Auth
        {
            get { return p_Auth1; }
            set { p_Auth1 = value; }
        }
        /// <summary>
        /// Only builds the controls; no query runs here, so inputs set after construction but
        /// before the form is shown are still used.
        /// </summary>
        public FrmCust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example
        /// a'b becomes a''b. Null is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the edit panel as an N_CUSTOMER_CUST row. The checks run in the order below and
        /// stop at the first empty box, showing a message and focusing that box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String sql = "";

            if (t_hpno.Text == "") { MessageBox.Show("휴대폰을 입력하세요"); t_hpno.Focus(); return; }
            if (t_comp.Text == "") { MessageBox.Show("회사명을 입력하세요"); t_comp.Focus(); return; }
            if (t_name.Text == "") { MessageBox.Show("이름을 입력하세요"); t_name.Focus(); return; }
            if (T_ADDRDONGNM.Text == "") { MessageBox.Show("동을 입력하세요"); T_ADDRDONGNM.Focus(); return; }
            // T_ADDRDONG is hidden and disabled, so only an address search or a grid click fills
            // it. A dong name typed without running the search stops the save here.
            if (T_ADDRDONG.Text == "") { MessageBox.Show("동을 입력하세요"); T_ADDRDONG.Focus(); return; }
            if (T_ADDR.Text == "") { MessageBox.Show("주소를 입력하세요"); T_ADDR.Focus(); return; }
            if (T_ADDR_DETAIL.Text == "") { MessageBox.Show("상세주소를 입력하세요"); T_ADDR_DETAIL.Focus(); return; }
   
            // Email, department and phone are not checked and may be saved empty. Dashes are
            // stripped from both phone numbers and the postcode; for example 010-1234-5678 is
            // stored as 01012345678.
            String email = t_email.Text;
            String hpno = t_hpno.Text.Replace("-", "");
            String custNm = t_comp.Text;
            String pnoDept = t_dept.Text;
            String prfNm = t_name.Text;
            String ptelno = t_telno.Text.Replace("-", "");
            String addrDongnm = T_ADDRDONGNM.Text;
            String addrDong = T_ADDRDONG.Text;
            String postno = T_POSTNO.Text.Replace("-", "");
            String addrNm = T_ADDR.Text;
            String addrDetail = T_ADDR_DETAIL.Text;

            DBCONN dbc = new DBCONN();
            dbc.Open();

            // Editing works by deleting the row whose seq is in s_seq and inserting the form's
            // values as a new row, with both statements sent in one ExecuteSQL batch, which runs
            // in one transaction: if the insert fails, the delete is undone too. s_seq is
            // empty after 신규, and also for rows listed from N_CUSTOMER, whose query returns '' as
            // SEQ. So saving such a row adds an entry to N_CUSTOMER_CUST and never changes
            // N_CUSTOMER.
            sql = " DELETE  ";
            sql += " FROM N_CUSTOMER_CUST  ";
            sql = sql + " where seq = '" + SqlEscape(s_seq.Text) + "'  ";
            sql += " INSERT INTO N_CUSTOMER_CUST (f_seq,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR, ";
            sql += " F_CUST_ADDR_DETAIL,F_CUST_POSTNO,F_CUST_TELNO,F_CUST_DEPT,F_CUST_EMAIL) values";
            // f_seq of the stored row is always p_Text, not the t_seq loaded from a clicked row.
            sql = sql + " ('" + SqlEscape(p_Text) + "' ,'" + SqlEscape(custNm) + "' ,'" + SqlEscape(prfNm) + "' ,'" + SqlEscape(hpno) + "' ,'" + SqlEscape(addrDong) + "' ,'" + SqlEscape(addrDongnm) + "' ,'" + SqlEscape(addrNm) + "'  ";
            sql = sql + " ,'" + SqlEscape(addrDetail) + "' ,'" + SqlEscape(postno) + "' ,'" + SqlEscape(ptelno) + "' ,'" + SqlEscape(pnoDept) + "' ,'" + SqlEscape(email) + "' )";

            // Close in the finally runs even when ExecuteSQL throws. The exception then skips the
            // success message and the reload.
            try
            {
                dbc.ExecuteSQL(sql);
            }
            finally
            {
                dbc.Close();
            }
            MessageBox.Show("저장되었습니다");
            // Reloads so the grid shows the new row. The panel keeps its values.
            dataview1();

        }

        private void cmdInq_Click(object sender, EventArgs e)
        {
            dataview1();
        }
        /// <summary>
        /// Rebuilds the grid from scratch. It clears the grid, runs one UNION ALL query, adds a
        /// grid row per result row and sets s_cnt to the count. The leading constant column (1, 2
        /// or 3) tags which branch a row came from.
        /// </summary>
        private void dataview1()
        {
            this.dataGridView1.Rows.Clear();
            DBCONN dbc = new DBCONN();
            dbc.Open();

            // Set before the query because the count is written only when at least one row comes
            // back, so an empty result leaves 0.
            s_cnt.Text = "0";

            // N_CUSTOMER rows carry '' as SEQ. FAXNO is '' in every branch.
            String sql = "  select 1,";
            sql += "	a.F_CUST_COMPNM,a.F_CUST_PRS,a.F_CUST_HPNO,a.F_CUST_ADDRDONGNM, ";
            sql += "	a.F_CUST_ADDR,a.F_CUST_ADDRDONG,a.F_SEQ,a.F_CUST_EMAIL,'' as SEQ, ";
            sql += "	a.F_CUST_DEPT,a.F_CUST_TELNO,'' F_CUST_FAXNO,a.F_CUST_POSTNO,a.F_CUST_ADDR_DETAIL ";
            sql += " from N_CUSTOMER  a with(nolock) ";
            sql = sql + " where a.f_seq = '" + SqlEscape(p_Text) + "'";
            // The same filter is appended to each branch. For a term such as abc it becomes
            // '%'+'abc'+'%' and matches abc anywhere in either the name or the company column.
            if (s_text.Text != "")
            {
                sql = sql + " and (a.F_CUST_PRS like '%'+'" + SqlEscape(s_text.Text) + "' + '%' or a.F_CUST_COMPNM like '%'+'" + SqlEscape(s_text.Text) + "' + '%') ";
            }
            // Branch 2 lists N_CUSTOMER_CUST rows whose f_seq is p_Text itself. Branch 3 lists
            // rows for each f_sawon_seq that N_CUSTOMER_DEPT maps to f_admin_seq = p_Text.
            if (p_Auth == "01")
            {
                sql += " union all ";
                sql += " select 2,";
                sql += "	a.F_CUST_COMPNM,a.F_CUST_PRS,a.F_CUST_HPNO,a.F_CUST_ADDRDONGNM, ";
                sql += "	a.F_CUST_ADDR,a.F_CUST_ADDRDONG,a.F_SEQ,a.F_CUST_EMAIL,a.SEQ, ";
                sql += "	a.F_CUST_DEPT,a.F_CUST_TELNO,'' F_CUST_FAXNO,a.F_CUST_POSTNO,a.F_CUST_ADDR_DETAIL ";
                sql += " from N_CUSTOMER_CUST  a with(nolock) ";
                sql = sql + " where a.f_seq = '" + SqlEscape(p_Text) + "'";
                if (s_text.Text != "")
                {
                    sql = sql + " and (a.F_CUST_PRS like '%'+'" + SqlEscape(s_text.Text) + "' + '%' or a.F_CUST_COMPNM like '%'+'" + SqlEscape(s_text.Text) + "' + '%') ";
                }
                sql += " union all ";
                sql += " select 3,";
                sql += "	a.F_CUST_COMPNM,a.F_CUST_PRS,a.F_CUST_HPNO,a.F_CUST_ADDRDONGNM, ";
                sql += "	a.F_CUST_ADDR,a.F_CUST_ADDRDONG,a.F_SEQ,a.F_CUST_EMAIL,a.SEQ, ";
                sql += "	a.F_CUST_DEPT,a.F_CUST_TELNO,'' F_CUST_FAXNO,a.F_CUST_POSTNO,a.F_CUST_ADDR_DETAIL ";
                sql += " from N_CUSTOMER_CUST  a with(nolock) ";
                sql = sql + " where a.f_seq in (select f_sawon_seq from N_CUSTOMER_DEPT with(nolock) where f_admin_seq = '" + SqlEscape(p_Text) + "')";
                if (s_text.Text != "")
                {
                    sql = sql + " and (a.F_CUST_PRS like '%'+'" + SqlEscape(s_text.Text) + "' + '%' or a.F_CUST_COMPNM like '%'+'" + SqlEscape(s_text.Text) + "' + '%') ";
                }
            }
            // Same two branches as "01", but keyed on the value [dbo].[FN_ADMINSEQ] returns for
            // p_Text instead of on p_Text.
            if (p_Auth == "02")
            {
                sql += " union all ";
                sql += " select 2,";
                sql += "	a.F_CUST_COMPNM,a.F_CUST_PRS,a.F_CUST_HPNO,a.F_CUST_ADDRDONGNM, ";
                sql += "	a.F_CUST_ADDR,a.F_CUST_ADDRDONG,a.F_SEQ,a.F_CUST_EMAIL,a.SEQ, ";
                sql += "	a.F_CUST_DEPT,a.F_CUST_TELNO,'' F_CUST_FAXNO,a.F_CUST_POSTNO,a.F_CUST_ADDR_DETAIL ";
                sql += " from N_CUSTOMER_CUST  a with(nolock) ";
                sql = sql + " where a.f_seq = [dbo].[FN_ADMINSEQ]('" + SqlEscape(p_Text) + "')";
                if (s_text.Text != "")
                {
                    sql = sql + " and (a.F_CUST_PRS like '%'+'" + SqlEscape(s_text.Text) + "' + '%' or a.F_CUST_COMPNM like '%'+'" + SqlEscape(s_text.Text) + "' + '%') ";
                }
                sql += " union all ";
                sql += " select 3,";
                sql += "	a.F_CUST_COMPNM,a.F_CUST_PRS,a.F_CUST_HPNO,a.F_CUST_ADDRDONGNM, ";
                sql += "	a.F_CUST_ADDR,a.F_CUST_ADDRDONG,a.F_SEQ,a.F_CUST_EMAIL,a.SEQ, ";
                sql += "	a.F_CUST_DEPT,a.F_CUST_TELNO,'' F_CUST_FAXNO,a.F_CUST_POSTNO,a.F_CUST_ADDR_DETAIL ";
                sql += " from N_CUSTOMER_CUST  a with(nolock) ";
                sql = sql + " where a.f_seq in (select f_sawon_seq from N_CUSTOMER_DEPT with(nolock) where f_admin_seq = [dbo].[FN_ADMINSEQ]('" + SqlEscape(p_Text) + "'))";
                if (s_text.Text != "")
                {
                    sql = sql + " and (a.F_CUST_PRS like '%'+'" + SqlEscape(s_text.Text) + "' + '%' or a.F_CUST_COMPNM like '%'+'" + SqlEscape(s_text.Text) + "' + '%') ";
                }
            }
            // Sorting only on the tag puts N_CUSTOMER rows first, then branch 2, then branch 3.
            // Order within a branch is not fixed by the query.
            sql += " order by 1 asc ";
            DataSet ds;
            // The connection is closed even if GetDataSet throws. In that case the grid stays
            // cleared and s_cnt stays "0".
            try
            {
                ds = dbc.GetDataSet(sql);
            }
            finally
            {
                dbc.Close();
            }

            int c = 0;
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Rows are added unbound and cells are set by column Name, so every name used
                    // here must match a column defined in the designer. DBNull values turn into ""
                    // through ToString.
                    int rowIdx = dataGridView1.Rows.Add();

                    dataGridView1.Rows[rowIdx].Cells["F_CUST_COMPNM"].Value = ds.Tables[0].Rows[i]["F_CUST_COMPNM"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_PRS"].Value = ds.Tables[0].Rows[i]["F_CUST_PRS"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_ADDRDONGNM"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONGNM"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_ADDR"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_ADDRDONG"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDRDONG"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_SEQ"].Value = ds.Tables[0].Rows[i]["F_SEQ"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_EMAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_EMAIL"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["SEQ"].Value = ds.Tables[0].Rows[i]["SEQ"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_DEPT"].Value = ds.Tables[0].Rows[i]["F_CUST_DEPT"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_TELNO"].Value = ds.Tables[0].Rows[i]["F_CUST_TELNO"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_FAXNO"].Value = ds.Tables[0].Rows[i]["F_CUST_FAXNO"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_POSTNO"].Value = ds.Tables[0].Rows[i]["F_CUST_POSTNO"].ToString();
                    dataGridView1.Rows[rowIdx].Cells["F_CUST_ADDR_DETAIL"].Value = ds.Tables[0].Rows[i]["F_CUST_ADDR_DETAIL"].ToString();

                    dataGridView1.Rows[rowIdx].Cells["F_CUST_HPNO"].Value = ds.Tables[0].Rows[i]["F_CUST_HPNO"].ToString();
                    
                    c++;
                }

                s_cnt.Text = c.ToString();
            }
        }

        /// <summary>
        /// Loads the clicked row into the edit panel. The hidden SEQ goes into s_seq, which the
        /// next save uses to pick the row it deletes. An empty grid changes nothing.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) { return; }
            String F_CUST_COMPNM = dataGridView1.CurrentRow.Cells["F_CUST_COMPNM"].Value.ToString();
            String F_CUST_PRS = dataGridView1.CurrentRow.Cells["F_CUST_PRS"].Value.ToString();
            String F_CUST_ADDRDONGNM = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONGNM"].Value.ToString();
            String F_CUST_ADDR = dataGridView1.CurrentRow.Cells["F_CUST_ADDR"].Value.ToString();
            String F_CUST_ADDRDONG = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONG"].Value.ToString();
            String F_SEQ = dataGridView1.CurrentRow.Cells["F_SEQ"].Value.ToString();
            String F_CUST_EMAIL = dataGridView1.CurrentRow.Cells["F_CUST_EMAIL"].Value.ToString();
            String SEQ = dataGridView1.CurrentRow.Cells["SEQ"].Value.ToString();
            String F_CUST_DEPT = dataGridView1.CurrentRow.Cells["F_CUST_DEPT"].Value.ToString();
            String F_CUST_TELNO = dataGridView1.CurrentRow.Cells["F_CUST_TELNO"].Value.ToString();
            String F_CUST_POSTNO = dataGridView1.CurrentRow.Cells["F_CUST_POSTNO"].Value.ToString();
            String F_CUST_ADDR_DETAIL = dataGridView1.CurrentRow.Cells["F_CUST_ADDR_DETAIL"].Value.ToString();
            String F_CUST_HPNO = dataGridView1.CurrentRow.Cells["F_CUST_HPNO"].Value.ToString();

            t_hpno.Text = F_CUST_HPNO;
            t_comp.Text = F_CUST_COMPNM;
            t_name.Text = F_CUST_PRS;
            T_ADDRDONGNM.Text = F_CUST_ADDRDONGNM;
            T_ADDR.Text = F_CUST_ADDR;
            T_ADDRDONG.Text = F_CUST_ADDRDONG;
            // t_seq is filled for display only; the save does not read it.
            t_seq.Text = F_SEQ;
            t_email.Text = F_CUST_EMAIL;
            s_seq.Text = SEQ;
            t_dept.Text = F_CUST_DEPT;
            t_telno.Text = F_CUST_TELNO;
            T_POSTNO.Text = F_CUST_POSTNO;
            T_ADDR_DETAIL.Text = F_CUST_ADDR_DETAIL;
            
        }

        private void FrmCust_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The first query runs here, after the caller has had the chance to set p_Text and p_Auth.
        /// The Load handler does nothing.
        /// </summary>
        private void FrmCust_Shown(object sender, EventArgs e)
        {
            cmdInq_Click(null, null);
        }

        /// <summary>
        /// Starts a blank entry: clears every panel box, hidden ones too, then focuses the email
        /// box, the first field.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            t_hpno.Text = "";
            t_comp.Text = "";
            t_name.Text = "";
            T_ADDRDONGNM.Text = "";
            T_ADDR.Text = "";
            T_ADDRDONG.Text = "";
            t_seq.Text = "";
            t_email.Text = "";
            s_seq.Text = "";
            t_dept.Text = "";
            t_telno.Text = "";
            T_POSTNO.Text = "";
            T_ADDR_DETAIL.Text = "";

            t_email.Focus();

        }

        /// <summary>
        /// Opens FrmPost with an empty p_Text and copies its result into the address boxes after
        /// the dialog closes. A null or empty p_Post is taken as no choice and leaves the boxes
        /// unchanged. The dong name is trimmed.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            FrmPost act = new FrmPost();
            act.p_Text = "";
            act.ShowDialog();

            if (act.p_Post != "" && act.p_Post != null)
            {
                this.T_POSTNO.Text = act.p_Post;
                this.T_ADDR.Text = act.p_Addr;
                this.T_ADDRDONG.Text = act.p_Dong;
                this.T_ADDRDONGNM.Text = act.p_Dongnm.Trim();
                T_ADDR.Focus();
            }
        }

        /// <summary>
        /// Enter hands the current row over through the KeyPress handler here, before the grid can
        /// move to the next row (Mono's grid moves even when Enter is marked handled).
        /// SuppressKeyPress keeps a second KeyPress from following.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                dataGridView1_KeyPress(sender, new KeyPressEventArgs('\r'));
            }
        }

        /// <summary>
        /// Hands the current row back through the p_ properties and closes the form. It runs for
        /// any character key typed on the grid, not only Enter, and also when KeyDown calls it.
        /// Email and the two seq columns are not handed back.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // No current row means nothing is handed back and the form stays open.
            if (dataGridView1.CurrentRow == null) { return; }
            String F_CUST_COMPNM = dataGridView1.CurrentRow.Cells["F_CUST_COMPNM"].Value.ToString();
            String F_CUST_PRS = dataGridView1.CurrentRow.Cells["F_CUST_PRS"].Value.ToString();
            String F_CUST_ADDRDONGNM = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONGNM"].Value.ToString();
            String F_CUST_ADDR = dataGridView1.CurrentRow.Cells["F_CUST_ADDR"].Value.ToString();
            String F_CUST_ADDRDONG = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONG"].Value.ToString();
            String F_CUST_DEPT = dataGridView1.CurrentRow.Cells["F_CUST_DEPT"].Value.ToString();
            String F_CUST_TELNO = dataGridView1.CurrentRow.Cells["F_CUST_TELNO"].Value.ToString();
            String F_CUST_POSTNO = dataGridView1.CurrentRow.Cells["F_CUST_POSTNO"].Value.ToString();
            String F_CUST_ADDR_DETAIL = dataGridView1.CurrentRow.Cells["F_CUST_ADDR_DETAIL"].Value.ToString();
            String F_CUST_HPNO = dataGridView1.CurrentRow.Cells["F_CUST_HPNO"].Value.ToString();

            this.p_Post = F_CUST_POSTNO;
            this.p_Addr = F_CUST_ADDR;
            this.p_Dong = F_CUST_ADDRDONG;
            this.p_Dongnm = F_CUST_ADDRDONGNM;
            this.p_COMPNM = F_CUST_COMPNM;
            this.p_PRS = F_CUST_PRS;
            this.p_DEPT = F_CUST_DEPT;
            this.p_TELNO = F_CUST_TELNO;
            this.p_ADDR_DETAIL = F_CUST_ADDR_DETAIL;
            this.p_HPNO = F_CUST_HPNO;

            this.Close();

        }

        /// <summary>
        /// Same hand-back as the KeyPress handler, copying the same ten columns into the same
        /// properties before closing.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) { return; }
            String F_CUST_COMPNM = dataGridView1.CurrentRow.Cells["F_CUST_COMPNM"].Value.ToString();
            String F_CUST_PRS = dataGridView1.CurrentRow.Cells["F_CUST_PRS"].Value.ToString();
            String F_CUST_ADDRDONGNM = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONGNM"].Value.ToString();
            String F_CUST_ADDR = dataGridView1.CurrentRow.Cells["F_CUST_ADDR"].Value.ToString();
            String F_CUST_ADDRDONG = dataGridView1.CurrentRow.Cells["F_CUST_ADDRDONG"].Value.ToString();
            String F_CUST_DEPT = dataGridView1.CurrentRow.Cells["F_CUST_DEPT"].Value.ToString();
            String F_CUST_TELNO = dataGridView1.CurrentRow.Cells["F_CUST_TELNO"].Value.ToString();
            String F_CUST_POSTNO = dataGridView1.CurrentRow.Cells["F_CUST_POSTNO"].Value.ToString();
            String F_CUST_ADDR_DETAIL = dataGridView1.CurrentRow.Cells["F_CUST_ADDR_DETAIL"].Value.ToString();
            String F_CUST_HPNO = dataGridView1.CurrentRow.Cells["F_CUST_HPNO"].Value.ToString();

            this.p_Post = F_CUST_POSTNO;
            this.p_Addr = F_CUST_ADDR;
            this.p_Dong = F_CUST_ADDRDONG;
            this.p_Dongnm = F_CUST_ADDRDONGNM;
            this.p_COMPNM = F_CUST_COMPNM;
            this.p_PRS = F_CUST_PRS;
            this.p_DEPT = F_CUST_DEPT;
            this.p_TELNO = F_CUST_TELNO;
            this.p_ADDR_DETAIL = F_CUST_ADDR_DETAIL;
            this.p_HPNO = F_CUST_HPNO;

            this.Close();
        }

        /// <summary>
        /// Enter in the search box reruns dataview1 with the current filter, the same as pressing
        /// 조회.
        /// </summary>
        private void s_text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                dataview1();
            }
        }

        /// <summary>
        /// Enter with text opens FrmPost seeded with the typed dong name. Enter on an empty box
        /// only moves focus on to T_ADDR. Other keys are not touched.
        /// </summary>
        private void T_ADDRDONGNM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (T_ADDRDONGNM.Text != "")
            {
                if (e.KeyChar == '\r')
                {
                    FrmPost act = new FrmPost();
                    act.p_Text = T_ADDRDONGNM.Text;
                    act.ShowDialog();

                    // As in button4_Click, an empty or null p_Post means no choice was made and
                    // the boxes keep their values.
                    if (act.p_Post != "" && act.p_Post != null)
                    {
                        this.T_POSTNO.Text = act.p_Post;
                        this.T_ADDR.Text = act.p_Addr;
                        this.T_ADDRDONG.Text = act.p_Dong;
                        this.T_ADDRDONGNM.Text = act.p_Dongnm.Trim();
                        T_ADDR.Focus();
                        // Puts the caret after the filled address so the user can type on from
                        // there.
                        T_ADDR.Select(T_ADDR.Text.Length, 0);
                    }
                }
            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    T_ADDR.Focus();
                }
            }
        }

    }
}
