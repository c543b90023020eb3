/*
 * An address lookup dialog. The user types a dong or road name, plus an optional building number,
 * and a query against one of two address tables fills the grid. Choosing a row by double-click or
 * Enter copies its columns into the public p_ properties and closes the form. dataview picks the
 * road-address table when the search text ends in "로" or "길" and the older address table
 * otherwise. Both queries alias their columns to the same six names the grid's bound columns use.
 * A caller can preset p_Text so the search runs as soon as the form is shown, then read the p_
 * properties after it closes; they keep their earlier values if no row was chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CUSTPOS
{
    public partial class FrmPost : Form
    {
        /// <summary>
        /// 우편번호
        /// </summary>
        private string postNo;
        /// <summary>
        /// 주소
        /// </summary>
        private string addr;
        /// <summary>
        /// 주소코드
        /// </summary>
        private string dongCode;
        /// <summary>
        /// 동명/도로명
        /// </summary>
        private string dongName;
        /// <summary>
        /// 건물번호
        /// </summary>
        private string gunMulMNo;
        /// <summary>
        /// 법정동 명
        /// </summary>
        private string bupjungDongName;
        /// <summary>
        /// Text receive
        /// </summary>
        private string searchText;

        public FrmPost()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 우편번호
        /// </summary>
        public string p_Post
        {
            get
            {
                return this.postNo;
            }
            set
            {
                this.postNo = value;
            }
        }

        /// <summary>
        /// 주소
        /// </summary>
        public string p_Addr
        {
            get
            {
                return this.addr;
            }
            set
            {
                this.addr = value;
            }
        }

        /// <summary>
        /// 주소코드
        /// </summary>
        public string p_Dong
        {
            get
            {
                return this.dongCode;
            }
            set
            {
                this.dongCode = value;
            }
        }

        /// <summary>
        /// 동명/도로명
        /// </summary>
        public string p_Dongnm
        {
            get
            {
                return this.dongName;
            }
            set
            {
                this.dongName = value;
            }
        }

        /// <summary>
        /// 건물번호
        /// </summary>
        public string p_GunMulMNo
        {
            get
            {
                return this.gunMulMNo;
            }
            set
            {
                this.gunMulMNo = value;
            }
        }
        /// <summary>
        /// 법정동 명
        /// </summary>
        public string p_dongnm1
        {
            // Filled from the f_dongnm column: on the road-address path this is the legal-dong
            // name, and on the old-address path it is a copy of f_dong_name.
            get
            {
                return this.bupjungDongName;
            }
            set
            {
                this.bupjungDongName = value;
            }
        }
        /// <summary>
        /// Text receive
        /// </summary>
        public string p_Text
        {
            get
            {
                return this.searchText;
            }
            set
            {
                this.searchText = value;
            }
        }

        /// <summary>
        /// Opens a DBCONN and builds one of two queries. It binds the first returned table to the
        /// grid, whose columns find their data through the shared aliases f_addr_code, f_dong_name,
        /// f_addr_name_2, f_zip_code, GunMulMNo and f_dongnm. The finally block closes the
        /// connection even when the query throws.
        /// </summary>
        private void dataview()
        {
            DBCONN dbc = new DBCONN();
            dbc.Open();
            string sql = "Select f_buildingbun as f_addr_code ";
            sql += " ,f_dong_name ";
            sql += " ,f_addr_name_2 ";
            sql += " ,f_zip_code ";
            sql += " ,'' as GunMulMNo ";
            sql += " ,f_dong_name as f_dongnm ";
            sql += " from dbo.n_addr_code_2 with(nolock) ";

            // Keeps only the last character of the trimmed text, e.g. "테헤란로" gives "로". Empty text
            // stays empty and falls through to the old-address query.
            string lastChar = this.t_dong.Text.Trim();
            lastChar = lastChar.Length > 0 ? lastChar.Substring(lastChar.Length - 1, 1) : lastChar;

            if (lastChar == "로" || lastChar == "길")
            {
                sql = "Select f_buildingbun as f_addr_code ";
                sql += " ,rtrim(f_roadnm) as f_dong_name ";
                // Joins the address parts with spaces and puts a hyphen between the two
                // building-number parts, e.g. a building of 12 and 3 reads "12-3" followed by the
                // building name.
                sql += " ,rtrim(f_Sido)+' '+rtrim(f_SiGunGu)+' '+rtrim(f_roadnm)+' '+rtrim(f_buildingb)+'-'+rtrim(f_buildingb1)+' ' +rtrim(f_buildingnm) as  f_addr_name_2 ";
                // Splits the stored postal code into a 3+3 display form, e.g. 123456 becomes
                // 123-456.
                sql += " ,substring(f_postno,1,3)+'-'+substring(f_postno,4,3) as f_zip_code ";
                sql += " ,f_buildingb as GunMulMNo ";
                sql += " ,f_bupjungupdong as f_dongnm ";
                sql += " from dbo.n_newaddr with(nolock) ";
                sql += " where f_gbn in ('1','2','3','4') ";
                // Single quotes are doubled so the typed text stays inside the SQL literal. The
                // text is a prefix match on either the legal dong name or the road name.
                sql += " and (f_bupjungupdong like '" + this.t_dong.Text.Trim().Replace("'", "''") + "' + '%' or f_roadnm like '" + this.t_dong.Text.Trim().Replace("'", "''") + "' + '%')";
                // Only the road-address path uses t_bungi. A non-empty value keeps building
                // numbers that start with its trimmed text, e.g. "12" keeps 12, 120 and 125.
                if (t_bungi.Text != "")
                {
                    sql += " and f_buildingb like '" + t_bungi.Text.Trim().Replace("'", "''") + "' + '%'";
                }
                sql += " order by f_Sido ";
            }
            else
            {
                // Matches the text anywhere in f_dong_name, or anywhere in f_addr_name_2 with
                // spaces stripped from both the column and the typed text. So "역삼 동" and "역삼동"
                // find the same rows.
                sql += " where (f_dong_name like '%" + this.t_dong.Text.Trim().Replace("'", "''") + "' + '%' or replace(f_addr_name_2,' ','') like '%" + this.t_dong.Text.Trim().Replace(" ", "").Replace("'", "''") + "' + '%')";
                sql += " order by f_test ";
            }
            try
            {
                DataSet data = dbc.GetDataSet(sql);
                this.dataGridView1.DataSource = data.Tables[0];
            }
            finally
            {
                dbc.Close();
            }
            // Focus moves to the grid so Enter or a double-click can choose a row right after a
            // search.
            this.dataGridView1.Focus();
        }

        private void FrmPost_Load(object sender, EventArgs e)
        {
        }

        private void cmdInq_Click(object sender, EventArgs e)
        {
            // A value of only spaces passes this check but trims to empty, so the old-address
            // query runs with an empty pattern.
            if (this.t_dong.Text == "")
            {
                MessageBox.Show("동 이름을 입력하세요");
            }
            else
            {
                this.dataview();
            }
        }

        private void t_dong_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box behaves like the 조회 button.
            if (e.KeyCode == Keys.Return)
            {
                if (this.t_dong.Text != "")
                {
                    this.dataview();
                }
                else
                {
                    MessageBox.Show("동이름을 입력하세요");
                    this.t_dong.Focus();
                }
            }
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // Without a current row there is nothing to hand back, so the form stays open.
            if (this.dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Copies all six columns of the chosen row, including the hidden ones, into the
            // properties the caller reads after the form closes.
            this.p_Post = this.dataGridView1.CurrentRow.Cells["f_zip_code"].Value.ToString();
            this.p_Addr = this.dataGridView1.CurrentRow.Cells["f_addr_name_2"].Value.ToString();
            this.p_Dong = this.dataGridView1.CurrentRow.Cells["f_addr_code"].Value.ToString();
            this.p_Dongnm = this.dataGridView1.CurrentRow.Cells["f_dong_name"].Value.ToString();
            this.p_dongnm1 = this.dataGridView1.CurrentRow.Cells["f_dongnm"].Value.ToString();
            this.p_GunMulMNo = this.dataGridView1.CurrentRow.Cells["GunMulMNo"].Value.ToString();
            this.Close();
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The RowCount check keeps Enter on an empty grid from reading a row that does not
            // exist. Otherwise the hand-over matches the double-click.
            if (this.dataGridView1.RowCount > 0)
            {
                if (e.KeyChar == '\r')
                {
                    this.p_Post = this.dataGridView1.CurrentRow.Cells["f_zip_code"].Value.ToString();
                    this.p_Addr = this.dataGridView1.CurrentRow.Cells["f_addr_name_2"].Value.ToString();
                    this.p_Dong = this.dataGridView1.CurrentRow.Cells["f_addr_code"].Value.ToString();
                    this.p_Dongnm = this.dataGridView1.CurrentRow.Cells["f_dong_name"].Value.ToString();
                    this.p_dongnm1 = this.dataGridView1.CurrentRow.Cells["f_dongnm"].Value.ToString();
                    this.p_GunMulMNo = this.dataGridView1.CurrentRow.Cells["GunMulMNo"].Value.ToString();
                    this.Close();
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter hands the current row over through the KeyPress handler here, before the
                // grid can move to the next row (Mono's grid moves even when Enter is marked
                // handled). SuppressKeyPress keeps a second KeyPress from following.
                e.Handled = true;
                e.SuppressKeyPress = true;
                dataGridView1_KeyPress(sender, new KeyPressEventArgs('\r'));
            }
        }

        private void FrmPost_Shown(object sender, EventArgs e)
        {
            // Shown fires once the form is visible, so a preset p_Text fills the search box and
            // runs the search with no button press. A null or empty p_Text leaves the form blank.
            if (this.p_Text != "" && this.p_Text != null)
            {
                this.t_dong.Text = this.p_Text;
                this.dataview();
                this.dataGridView1.Focus();
            }
        }
    }
}
