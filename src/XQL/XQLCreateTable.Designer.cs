namespace XQL
{
    partial class XQLCreateTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tblNameTxt = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.addColumn = new System.Windows.Forms.Button();
            this.delColumn = new System.Windows.Forms.Button();
            this.clmNameTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sveBtn = new System.Windows.Forms.Button();
            this.updtTable = new System.Windows.Forms.Button();
            this.delTable = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Table Name:";
            // 
            // tblNameTxt
            // 
            this.tblNameTxt.Location = new System.Drawing.Point(98, 28);
            this.tblNameTxt.Name = "tblNameTxt";
            this.tblNameTxt.Size = new System.Drawing.Size(288, 20);
            this.tblNameTxt.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(22, 103);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(368, 278);
            this.dataGridView1.TabIndex = 2;
            // 
            // addColumn
            // 
            this.addColumn.Location = new System.Drawing.Point(218, 75);
            this.addColumn.Name = "addColumn";
            this.addColumn.Size = new System.Drawing.Size(75, 23);
            this.addColumn.TabIndex = 3;
            this.addColumn.Text = "Add Column";
            this.addColumn.UseVisualStyleBackColor = true;
            this.addColumn.Click += new System.EventHandler(this.addColumn_Click);
            // 
            // delColumn
            // 
            this.delColumn.Location = new System.Drawing.Point(299, 74);
            this.delColumn.Name = "delColumn";
            this.delColumn.Size = new System.Drawing.Size(91, 23);
            this.delColumn.TabIndex = 4;
            this.delColumn.Text = "Delete Column";
            this.delColumn.UseVisualStyleBackColor = true;
            this.delColumn.Click += new System.EventHandler(this.delColumn_Click);
            // 
            // clmNameTxt
            // 
            this.clmNameTxt.Location = new System.Drawing.Point(98, 77);
            this.clmNameTxt.Name = "clmNameTxt";
            this.clmNameTxt.Size = new System.Drawing.Size(114, 20);
            this.clmNameTxt.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Column Name:";
            // 
            // sveBtn
            // 
            this.sveBtn.Location = new System.Drawing.Point(22, 387);
            this.sveBtn.Name = "sveBtn";
            this.sveBtn.Size = new System.Drawing.Size(75, 23);
            this.sveBtn.TabIndex = 7;
            this.sveBtn.Text = "Save Table";
            this.sveBtn.UseVisualStyleBackColor = true;
            this.sveBtn.Click += new System.EventHandler(this.sveBtn_Click);
            // 
            // updtTable
            // 
            this.updtTable.Location = new System.Drawing.Point(22, 387);
            this.updtTable.Name = "updtTable";
            this.updtTable.Size = new System.Drawing.Size(90, 23);
            this.updtTable.TabIndex = 8;
            this.updtTable.Text = "Update Table";
            this.updtTable.UseVisualStyleBackColor = true;
            this.updtTable.Click += new System.EventHandler(this.updtTable_Click);
            // 
            // delTable
            // 
            this.delTable.Location = new System.Drawing.Point(299, 390);
            this.delTable.Name = "delTable";
            this.delTable.Size = new System.Drawing.Size(91, 23);
            this.delTable.TabIndex = 9;
            this.delTable.Text = "Delete Table";
            this.delTable.UseVisualStyleBackColor = true;
            this.delTable.Click += new System.EventHandler(this.delTable_Click);
            // 
            // XQLCreateTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 425);
            this.Controls.Add(this.delTable);
            this.Controls.Add(this.updtTable);
            this.Controls.Add(this.sveBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clmNameTxt);
            this.Controls.Add(this.delColumn);
            this.Controls.Add(this.addColumn);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tblNameTxt);
            this.Controls.Add(this.label1);
            this.Name = "XQLCreateTable";
            this.Text = "XQLCreateTable";
            this.Load += new System.EventHandler(this.XQLCreateTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tblNameTxt;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button addColumn;
        private System.Windows.Forms.Button delColumn;
        private System.Windows.Forms.TextBox clmNameTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button sveBtn;
        private System.Windows.Forms.Button updtTable;
        private System.Windows.Forms.Button delTable;
        public string CTServerName;
        public string CTServerPath;
        public string CTTableName;

    }
}
