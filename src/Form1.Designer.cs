namespace IPv6_Words {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtIPv6Hex = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvOptions = new System.Windows.Forms.ListView();
            this.c1 = new System.Windows.Forms.ColumnHeader();
            this.btnRND = new System.Windows.Forms.Button();
            this.btnGOtoIPv6 = new System.Windows.Forms.Button();
            this.txtIPv6Output = new System.Windows.Forms.TextBox();
            this.txtIPv6Word = new System.Windows.Forms.TextBox();
            this.gbUserChosen = new System.Windows.Forms.GroupBox();
            this.c2 = new System.Windows.Forms.ColumnHeader();
            this.c3 = new System.Windows.Forms.ColumnHeader();
            this.c4 = new System.Windows.Forms.ColumnHeader();
            this.c5 = new System.Windows.Forms.ColumnHeader();
            this.c6 = new System.Windows.Forms.ColumnHeader();
            this.c7 = new System.Windows.Forms.ColumnHeader();
            this.c8 = new System.Windows.Forms.ColumnHeader();
            this.c9 = new System.Windows.Forms.ColumnHeader();
            this.c10 = new System.Windows.Forms.ColumnHeader();
            this.c11 = new System.Windows.Forms.ColumnHeader();
            this.c12 = new System.Windows.Forms.ColumnHeader();
            this.c13 = new System.Windows.Forms.ColumnHeader();
            this.c14 = new System.Windows.Forms.ColumnHeader();
            this.c15 = new System.Windows.Forms.ColumnHeader();
            this.c16 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblIncidentError = new System.Windows.Forms.Label();
            this.llMapping = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.gbUserChosen.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIPv6Hex
            // 
            this.txtIPv6Hex.Location = new System.Drawing.Point(74, 65);
            this.txtIPv6Hex.Name = "txtIPv6Hex";
            this.txtIPv6Hex.Size = new System.Drawing.Size(127, 20);
            this.txtIPv6Hex.TabIndex = 0;
            this.txtIPv6Hex.Text = "3416ED88E66775B9";
            this.txtIPv6Hex.TextChanged += new System.EventHandler(this.txtIPv6Hex_TextChanged);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(516, 65);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(36, 23);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(541, 32);
            this.label1.TabIndex = 3;
            this.label1.Text = "IPv6 Addresses are hard to remember. This program takes the hexadecimal number and" +
                " uses an English dictionary to find helpful word representations, to make the ad" +
                "dress easier to remember.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(393, 487);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Melvotix, contact@example.com";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "IPv6 Hex:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvOptions);
            this.groupBox1.Location = new System.Drawing.Point(15, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(537, 233);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Suggestions";
            // 
            // lvOptions
            // 
            this.lvOptions.CheckBoxes = true;
            this.lvOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c1,
            this.c2,
            this.c3,
            this.c4,
            this.c5,
            this.c6,
            this.c7,
            this.c8,
            this.c9,
            this.c10,
            this.c11,
            this.c12,
            this.c13,
            this.c14,
            this.c15,
            this.c16});
            this.lvOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOptions.Location = new System.Drawing.Point(6, 19);
            this.lvOptions.Name = "lvOptions";
            this.lvOptions.Size = new System.Drawing.Size(524, 202);
            this.lvOptions.TabIndex = 5;
            this.lvOptions.UseCompatibleStateImageBehavior = false;
            this.lvOptions.View = System.Windows.Forms.View.Details;
            this.lvOptions.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvOptions_ItemChecked);
            // 
            // c1
            // 
            this.c1.Text = "1";
            this.c1.Width = 50;
            // 
            // btnRND
            // 
            this.btnRND.Location = new System.Drawing.Point(207, 63);
            this.btnRND.Name = "btnRND";
            this.btnRND.Size = new System.Drawing.Size(129, 23);
            this.btnRND.TabIndex = 1;
            this.btnRND.Text = "&Random Text and Go";
            this.btnRND.UseVisualStyleBackColor = true;
            this.btnRND.Click += new System.EventHandler(this.btnRND_Click);
            // 
            // btnGOtoIPv6
            // 
            this.btnGOtoIPv6.Location = new System.Drawing.Point(423, 456);
            this.btnGOtoIPv6.Name = "btnGOtoIPv6";
            this.btnGOtoIPv6.Size = new System.Drawing.Size(129, 22);
            this.btnGOtoIPv6.TabIndex = 1;
            this.btnGOtoIPv6.Text = "Convert to Hex";
            this.btnGOtoIPv6.UseVisualStyleBackColor = true;
            this.btnGOtoIPv6.Click += new System.EventHandler(this.btnGOtoIPv6_Click);
            // 
            // txtIPv6Output
            // 
            this.txtIPv6Output.Location = new System.Drawing.Point(85, 484);
            this.txtIPv6Output.Name = "txtIPv6Output";
            this.txtIPv6Output.Size = new System.Drawing.Size(282, 20);
            this.txtIPv6Output.TabIndex = 0;
            // 
            // txtIPv6Word
            // 
            this.txtIPv6Word.Location = new System.Drawing.Point(85, 458);
            this.txtIPv6Word.Name = "txtIPv6Word";
            this.txtIPv6Word.Size = new System.Drawing.Size(332, 20);
            this.txtIPv6Word.TabIndex = 0;
            // 
            // gbUserChosen
            // 
            this.gbUserChosen.Controls.Add(this.lblIncidentError);
            this.gbUserChosen.Location = new System.Drawing.Point(15, 331);
            this.gbUserChosen.Name = "gbUserChosen";
            this.gbUserChosen.Size = new System.Drawing.Size(537, 114);
            this.gbUserChosen.TabIndex = 13;
            this.gbUserChosen.TabStop = false;
            this.gbUserChosen.Text = "Manual Choices";
            // 
            // c2
            // 
            this.c2.Text = "2";
            this.c2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c2.Width = 30;
            // 
            // c3
            // 
            this.c3.Text = "3";
            this.c3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c3.Width = 30;
            // 
            // c4
            // 
            this.c4.Text = "4";
            this.c4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c4.Width = 30;
            // 
            // c5
            // 
            this.c5.Text = "5";
            this.c5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c5.Width = 30;
            // 
            // c6
            // 
            this.c6.Text = "6";
            this.c6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c6.Width = 30;
            // 
            // c7
            // 
            this.c7.Text = "7";
            this.c7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c7.Width = 30;
            // 
            // c8
            // 
            this.c8.Text = "8";
            this.c8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c8.Width = 30;
            // 
            // c9
            // 
            this.c9.Text = "9";
            this.c9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c9.Width = 30;
            // 
            // c10
            // 
            this.c10.Text = "10";
            this.c10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c10.Width = 30;
            // 
            // c11
            // 
            this.c11.Text = "11";
            this.c11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c11.Width = 30;
            // 
            // c12
            // 
            this.c12.Text = "12";
            this.c12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c12.Width = 30;
            // 
            // c13
            // 
            this.c13.Text = "13";
            this.c13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c13.Width = 30;
            // 
            // c14
            // 
            this.c14.Text = "14";
            this.c14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c14.Width = 30;
            // 
            // c15
            // 
            this.c15.Text = "15";
            this.c15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c15.Width = 30;
            // 
            // c16
            // 
            this.c16.Text = "16";
            this.c16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c16.Width = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 461);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "IPv6 Word:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 487);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "IPv6 Hex:";
            // 
            // lblIncidentError
            // 
            this.lblIncidentError.ForeColor = System.Drawing.Color.Red;
            this.lblIncidentError.Location = new System.Drawing.Point(6, 84);
            this.lblIncidentError.Name = "lblIncidentError";
            this.lblIncidentError.Size = new System.Drawing.Size(524, 27);
            this.lblIncidentError.TabIndex = 0;
            this.lblIncidentError.Text = "##ERROR";
            this.lblIncidentError.Visible = false;
            // 
            // llMapping
            // 
            this.llMapping.AutoSize = true;
            this.llMapping.Location = new System.Drawing.Point(12, 44);
            this.llMapping.Name = "llMapping";
            this.llMapping.Size = new System.Drawing.Size(131, 13);
            this.llMapping.TabIndex = 15;
            this.llMapping.TabStop = true;
            this.llMapping.Text = "Click to show the mapping";
            this.llMapping.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMapping_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 513);
            this.Controls.Add(this.llMapping);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbUserChosen);
            this.Controls.Add(this.btnGOtoIPv6);
            this.Controls.Add(this.txtIPv6Output);
            this.Controls.Add(this.txtIPv6Word);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtIPv6Hex);
            this.Controls.Add(this.btnRND);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "IPv6 Address Words";
            this.groupBox1.ResumeLayout(false);
            this.gbUserChosen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIPv6Hex;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvOptions;
        private System.Windows.Forms.Button btnRND;
        private System.Windows.Forms.ColumnHeader c1;
        private System.Windows.Forms.Button btnGOtoIPv6;
        private System.Windows.Forms.TextBox txtIPv6Output;
        private System.Windows.Forms.TextBox txtIPv6Word;
        private System.Windows.Forms.ColumnHeader c2;
        private System.Windows.Forms.ColumnHeader c3;
        private System.Windows.Forms.ColumnHeader c4;
        private System.Windows.Forms.ColumnHeader c5;
        private System.Windows.Forms.ColumnHeader c6;
        private System.Windows.Forms.ColumnHeader c7;
        private System.Windows.Forms.ColumnHeader c8;
        private System.Windows.Forms.ColumnHeader c9;
        private System.Windows.Forms.ColumnHeader c10;
        private System.Windows.Forms.ColumnHeader c11;
        private System.Windows.Forms.ColumnHeader c12;
        private System.Windows.Forms.ColumnHeader c13;
        private System.Windows.Forms.ColumnHeader c14;
        private System.Windows.Forms.ColumnHeader c15;
        private System.Windows.Forms.ColumnHeader c16;
        private System.Windows.Forms.GroupBox gbUserChosen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblIncidentError;
        private System.Windows.Forms.LinkLabel llMapping;
    }
}
