namespace CUSTPOS
{
    partial class FrmPost
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.t_dong = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmdInq = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.f_zip_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_dong_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addr_name_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addr_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GunMulMNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_dongnm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t_bungi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // t_dong
            // 
            this.t_dong.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.t_dong.Location = new System.Drawing.Point(80, 9);
            this.t_dong.Name = "t_dong";
            this.t_dong.Size = new System.Drawing.Size(182, 21);
            this.t_dong.TabIndex = 25;
            this.t_dong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_dong_KeyDown);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(4, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 27;
            this.label17.Text = "동명/도로명";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdInq
            // 
            this.cmdInq.Location = new System.Drawing.Point(450, 9);
            this.cmdInq.Name = "cmdInq";
            this.cmdInq.Size = new System.Drawing.Size(75, 23);
            this.cmdInq.TabIndex = 26;
            this.cmdInq.Text = "조회";
            this.cmdInq.UseVisualStyleBackColor = true;
            this.cmdInq.Click += new System.EventHandler(this.cmdInq_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.f_zip_code,
            this.f_dong_name,
            this.f_addr_name_2,
            this.f_addr_code,
            this.GunMulMNo,
            this.f_dongnm});
            this.dataGridView1.Location = new System.Drawing.Point(2, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(530, 313);
            this.dataGridView1.TabIndex = 28;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // f_zip_code
            // 
            this.f_zip_code.DataPropertyName = "f_zip_code";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.f_zip_code.DefaultCellStyle = dataGridViewCellStyle2;
            this.f_zip_code.HeaderText = "우편번호";
            this.f_zip_code.Name = "f_zip_code";
            this.f_zip_code.ReadOnly = true;
            this.f_zip_code.Visible = false;
            this.f_zip_code.Width = 80;
            // 
            // f_dong_name
            // 
            this.f_dong_name.DataPropertyName = "f_dong_name";
            this.f_dong_name.HeaderText = "도로명";
            this.f_dong_name.Name = "f_dong_name";
            this.f_dong_name.ReadOnly = true;
            this.f_dong_name.Width = 120;
            // 
            // f_addr_name_2
            // 
            this.f_addr_name_2.DataPropertyName = "f_addr_name_2";
            this.f_addr_name_2.HeaderText = "주소";
            this.f_addr_name_2.Name = "f_addr_name_2";
            this.f_addr_name_2.ReadOnly = true;
            this.f_addr_name_2.Width = 390;
            // 
            // f_addr_code
            // 
            this.f_addr_code.DataPropertyName = "f_addr_code";
            this.f_addr_code.HeaderText = "주소코드";
            this.f_addr_code.Name = "f_addr_code";
            this.f_addr_code.ReadOnly = true;
            this.f_addr_code.Visible = false;
            // 
            // GunMulMNo
            // 
            this.GunMulMNo.DataPropertyName = "GunMulMNo";
            this.GunMulMNo.HeaderText = "GunMulMNo";
            this.GunMulMNo.Name = "GunMulMNo";
            this.GunMulMNo.ReadOnly = true;
            this.GunMulMNo.Visible = false;
            // 
            // f_dongnm
            // 
            this.f_dongnm.DataPropertyName = "f_dongnm";
            this.f_dongnm.HeaderText = "f_dongnm";
            this.f_dongnm.Name = "f_dongnm";
            this.f_dongnm.ReadOnly = true;
            this.f_dongnm.Visible = false;
            // 
            // t_bungi
            // 
            this.t_bungi.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.t_bungi.Location = new System.Drawing.Point(318, 8);
            this.t_bungi.Name = "t_bungi";
            this.t_bungi.Size = new System.Drawing.Size(110, 21);
            this.t_bungi.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(253, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 21);
            this.label1.TabIndex = 32;
            this.label1.Text = "번지찾기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(534, 358);
            this.Controls.Add(this.t_bungi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.t_dong);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cmdInq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "주소검색";
            this.Load += new System.EventHandler(this.FrmPost_Load);
            this.Shown += new System.EventHandler(this.FrmPost_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox t_dong;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button cmdInq;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox t_bungi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_zip_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_dong_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_addr_name_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_addr_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn GunMulMNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn f_dongnm;
    }
}
