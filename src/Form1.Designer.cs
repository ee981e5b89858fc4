using System.Drawing;
using System.Windows.Forms;

namespace Image___SNES_converter
{
    partial class Form1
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
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            loadROMToolStripMenuItem = new ToolStripMenuItem();
            loadToolStripMenuItem = new ToolStripMenuItem();
            reloadROMToolStripMenuItem = new ToolStripMenuItem();
            saveAsToolStripMenuItem = new ToolStripMenuItem();
            updateToolStripMenuItem = new ToolStripMenuItem();
            exitToolStripMenuItem = new ToolStripMenuItem();
            pictureBox_preview = new PictureBox();
            button_convert = new Button();
            pictureBox_original = new PictureBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            numericUpDown_rowsPal = new NumericUpDown();
            button_transfer = new Button();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            pictureBox_palette = new PictureBox();
            button_exportPalette = new Button();
            timer_buttons = new System.Windows.Forms.Timer(components);
            button_exportAll = new Button();
            groupBox1 = new GroupBox();
            radioButton_4bpp = new RadioButton();
            radioButton_8bpp = new RadioButton();
            timer1 = new System.Windows.Forms.Timer(components);
            numericUpDown_offsetTile = new NumericUpDown();
            numericUpDown_offsetTilemap = new NumericUpDown();
            numericUpDown_offsetPalette = new NumericUpDown();
            textBox_custom = new TextBox();
            label8 = new Label();
            button_confirm = new Button();
            label9 = new Label();
            labeltileSize = new Label();
            label10 = new Label();
            numericUpDown_rowsSkipPal = new NumericUpDown();
            checkBox_condense = new CheckBox();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_preview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_original).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_rowsPal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_palette).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetTile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetTilemap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetPalette).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_rowsSkipPal).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(800, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { loadROMToolStripMenuItem, loadToolStripMenuItem, reloadROMToolStripMenuItem, saveAsToolStripMenuItem, updateToolStripMenuItem, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // loadROMToolStripMenuItem
            // 
            loadROMToolStripMenuItem.Name = "loadROMToolStripMenuItem";
            loadROMToolStripMenuItem.Size = new Size(140, 22);
            loadROMToolStripMenuItem.Text = "Load ROM";
            loadROMToolStripMenuItem.Click += loadROMToolStripMenuItem_Click;
            // 
            // loadToolStripMenuItem
            // 
            loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            loadToolStripMenuItem.Size = new Size(140, 22);
            loadToolStripMenuItem.Text = "Load Image";
            loadToolStripMenuItem.Click += loadToolStripMenuItem_Click;
            // 
            // reloadROMToolStripMenuItem
            // 
            reloadROMToolStripMenuItem.Name = "reloadROMToolStripMenuItem";
            reloadROMToolStripMenuItem.Size = new Size(140, 22);
            reloadROMToolStripMenuItem.Text = "Reload ROM";
            reloadROMToolStripMenuItem.Click += reloadROMToolStripMenuItem_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new Size(140, 22);
            saveAsToolStripMenuItem.Text = "Save As";
            saveAsToolStripMenuItem.Click += saveAsToolStripMenuItem_Click;
            // 
            // updateToolStripMenuItem
            // 
            updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            updateToolStripMenuItem.Size = new Size(140, 22);
            updateToolStripMenuItem.Text = "Update";
            updateToolStripMenuItem.Click += updateToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(140, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // pictureBox_preview
            // 
            pictureBox_preview.Location = new Point(12, 318);
            pictureBox_preview.Name = "pictureBox_preview";
            pictureBox_preview.Size = new Size(256, 224);
            pictureBox_preview.TabIndex = 1;
            pictureBox_preview.TabStop = false;
            // 
            // button_convert
            // 
            button_convert.Location = new Point(336, 53);
            button_convert.Name = "button_convert";
            button_convert.Size = new Size(75, 23);
            button_convert.TabIndex = 2;
            button_convert.TabStop = false;
            button_convert.Text = "Convert";
            button_convert.UseVisualStyleBackColor = true;
            button_convert.Click += button_convert_Click;
            // 
            // pictureBox_original
            // 
            pictureBox_original.Location = new Point(12, 53);
            pictureBox_original.Name = "pictureBox_original";
            pictureBox_original.Size = new Size(256, 224);
            pictureBox_original.TabIndex = 3;
            pictureBox_original.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(12, 24);
            label1.Name = "label1";
            label1.Size = new Size(87, 26);
            label1.TabIndex = 4;
            label1.Text = "Original";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(19, 287);
            label2.Name = "label2";
            label2.Size = new Size(154, 26);
            label2.TabIndex = 5;
            label2.Text = "SNES preview";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(456, 24);
            label3.Name = "label3";
            label3.Size = new Size(80, 26);
            label3.TabIndex = 6;
            label3.Text = "Palette";
            // 
            // numericUpDown_rowsPal
            // 
            numericUpDown_rowsPal.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericUpDown_rowsPal.Location = new Point(336, 205);
            numericUpDown_rowsPal.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            numericUpDown_rowsPal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_rowsPal.Name = "numericUpDown_rowsPal";
            numericUpDown_rowsPal.Size = new Size(75, 32);
            numericUpDown_rowsPal.TabIndex = 8;
            numericUpDown_rowsPal.TabStop = false;
            numericUpDown_rowsPal.TextAlign = HorizontalAlignment.Right;
            numericUpDown_rowsPal.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // button_transfer
            // 
            button_transfer.Enabled = false;
            button_transfer.Location = new Point(276, 386);
            button_transfer.Name = "button_transfer";
            button_transfer.Size = new Size(99, 40);
            button_transfer.TabIndex = 9;
            button_transfer.TabStop = false;
            button_transfer.Text = "Transfer";
            button_transfer.UseVisualStyleBackColor = true;
            button_transfer.Click += button_transfer_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(420, 360);
            label4.Name = "label4";
            label4.Size = new Size(41, 20);
            label4.TabIndex = 13;
            label4.Text = "Tiles";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(410, 417);
            label5.Name = "label5";
            label5.Size = new Size(64, 20);
            label5.TabIndex = 14;
            label5.Text = "Tilemap";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(415, 468);
            label6.Name = "label6";
            label6.Size = new Size(59, 20);
            label6.TabIndex = 15;
            label6.Text = "Palette";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(335, 171);
            label7.Name = "label7";
            label7.Size = new Size(76, 26);
            label7.TabIndex = 16;
            label7.Text = "Number of\r\npalettes to use";
            // 
            // pictureBox_palette
            // 
            pictureBox_palette.Location = new Point(461, 69);
            pictureBox_palette.Name = "pictureBox_palette";
            pictureBox_palette.Size = new Size(320, 160);
            pictureBox_palette.TabIndex = 7;
            pictureBox_palette.TabStop = false;
            // 
            // button_exportPalette
            // 
            button_exportPalette.Location = new Point(336, 243);
            button_exportPalette.Name = "button_exportPalette";
            button_exportPalette.Size = new Size(75, 40);
            button_exportPalette.TabIndex = 21;
            button_exportPalette.Text = "Export\r\nPalette";
            button_exportPalette.UseVisualStyleBackColor = true;
            button_exportPalette.Click += button_exportPalette_Click;
            // 
            // timer_buttons
            // 
            timer_buttons.Enabled = true;
            timer_buttons.Interval = 50;
            timer_buttons.Tick += timer_buttons_Tick;
            // 
            // button_exportAll
            // 
            button_exportAll.Location = new Point(276, 449);
            button_exportAll.Name = "button_exportAll";
            button_exportAll.Size = new Size(99, 30);
            button_exportAll.TabIndex = 24;
            button_exportAll.Text = "Export All";
            button_exportAll.UseVisualStyleBackColor = true;
            button_exportAll.Click += button_exportAll_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioButton_4bpp);
            groupBox1.Controls.Add(radioButton_8bpp);
            groupBox1.Location = new Point(477, 235);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(294, 68);
            groupBox1.TabIndex = 25;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            groupBox1.Visible = false;
            // 
            // radioButton_4bpp
            // 
            radioButton_4bpp.AutoSize = true;
            radioButton_4bpp.Checked = true;
            radioButton_4bpp.Location = new Point(25, 20);
            radioButton_4bpp.Name = "radioButton_4bpp";
            radioButton_4bpp.Size = new Size(49, 17);
            radioButton_4bpp.TabIndex = 1;
            radioButton_4bpp.TabStop = true;
            radioButton_4bpp.Text = "4bpp";
            radioButton_4bpp.UseVisualStyleBackColor = true;
            // 
            // radioButton_8bpp
            // 
            radioButton_8bpp.AutoSize = true;
            radioButton_8bpp.Location = new Point(198, 29);
            radioButton_8bpp.Name = "radioButton_8bpp";
            radioButton_8bpp.Size = new Size(49, 17);
            radioButton_8bpp.TabIndex = 0;
            radioButton_8bpp.Text = "8bpp";
            radioButton_8bpp.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_offsetTile
            // 
            numericUpDown_offsetTile.Hexadecimal = true;
            numericUpDown_offsetTile.Location = new Point(416, 389);
            numericUpDown_offsetTile.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            numericUpDown_offsetTile.Name = "numericUpDown_offsetTile";
            numericUpDown_offsetTile.Size = new Size(91, 20);
            numericUpDown_offsetTile.TabIndex = 26;
            // 
            // numericUpDown_offsetTilemap
            // 
            numericUpDown_offsetTilemap.Hexadecimal = true;
            numericUpDown_offsetTilemap.Location = new Point(414, 445);
            numericUpDown_offsetTilemap.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            numericUpDown_offsetTilemap.Name = "numericUpDown_offsetTilemap";
            numericUpDown_offsetTilemap.Size = new Size(91, 20);
            numericUpDown_offsetTilemap.TabIndex = 27;
            // 
            // numericUpDown_offsetPalette
            // 
            numericUpDown_offsetPalette.Hexadecimal = true;
            numericUpDown_offsetPalette.Location = new Point(416, 493);
            numericUpDown_offsetPalette.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            numericUpDown_offsetPalette.Name = "numericUpDown_offsetPalette";
            numericUpDown_offsetPalette.Size = new Size(91, 20);
            numericUpDown_offsetPalette.TabIndex = 28;
            // 
            // textBox_custom
            // 
            textBox_custom.Location = new Point(276, 308);
            textBox_custom.Name = "textBox_custom";
            textBox_custom.Size = new Size(323, 20);
            textBox_custom.TabIndex = 29;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(276, 288);
            label8.Name = "label8";
            label8.Size = new Size(74, 13);
            label8.TabIndex = 30;
            label8.Text = "Custom format";
            // 
            // button_confirm
            // 
            button_confirm.Location = new Point(279, 335);
            button_confirm.Name = "button_confirm";
            button_confirm.Size = new Size(75, 23);
            button_confirm.TabIndex = 31;
            button_confirm.Text = "Confirm";
            button_confirm.UseVisualStyleBackColor = true;
            button_confirm.Click += button_confirm_Click;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(542, 361);
            label9.Name = "label9";
            label9.Size = new Size(62, 52);
            label9.TabIndex = 32;
            label9.Text = "Char count:\r\n\r\n\r\n0x";
            // 
            // labeltileSize
            // 
            labeltileSize.AutoSize = true;
            labeltileSize.Location = new Point(558, 400);
            labeltileSize.Name = "labeltileSize";
            labeltileSize.Size = new Size(13, 13);
            labeltileSize.TabIndex = 33;
            labeltileSize.Text = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(335, 96);
            label10.Name = "label10";
            label10.Size = new Size(78, 26);
            label10.TabIndex = 35;
            label10.Text = "Number of\r\npalettes to skip";
            // 
            // numericUpDown_rowsSkipPal
            // 
            numericUpDown_rowsSkipPal.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            numericUpDown_rowsSkipPal.Location = new Point(336, 131);
            numericUpDown_rowsSkipPal.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_rowsSkipPal.Name = "numericUpDown_rowsSkipPal";
            numericUpDown_rowsSkipPal.Size = new Size(75, 32);
            numericUpDown_rowsSkipPal.TabIndex = 34;
            numericUpDown_rowsSkipPal.TabStop = false;
            numericUpDown_rowsSkipPal.TextAlign = HorizontalAlignment.Right;
            // 
            // checkBox_condense
            // 
            checkBox_condense.AutoSize = true;
            checkBox_condense.Checked = true;
            checkBox_condense.CheckState = CheckState.Checked;
            checkBox_condense.Location = new Point(279, 28);
            checkBox_condense.Name = "checkBox_condense";
            checkBox_condense.Size = new Size(74, 17);
            checkBox_condense.TabIndex = 36;
            checkBox_condense.Text = "Condense";
            checkBox_condense.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 566);
            Controls.Add(checkBox_condense);
            Controls.Add(label10);
            Controls.Add(numericUpDown_rowsSkipPal);
            Controls.Add(labeltileSize);
            Controls.Add(label9);
            Controls.Add(button_confirm);
            Controls.Add(label8);
            Controls.Add(textBox_custom);
            Controls.Add(numericUpDown_offsetPalette);
            Controls.Add(numericUpDown_offsetTilemap);
            Controls.Add(numericUpDown_offsetTile);
            Controls.Add(groupBox1);
            Controls.Add(button_exportAll);
            Controls.Add(button_exportPalette);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(button_transfer);
            Controls.Add(numericUpDown_rowsPal);
            Controls.Add(pictureBox_palette);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBox_original);
            Controls.Add(button_convert);
            Controls.Add(pictureBox_preview);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Text = "Form1";
            FormClosing += Form1_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_preview).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_original).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_rowsPal).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_palette).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetTile).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetTilemap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_offsetPalette).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_rowsSkipPal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox_preview;
        private System.Windows.Forms.Button button_convert;
        private System.Windows.Forms.PictureBox pictureBox_original;


        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_rowsPal;
        private System.Windows.Forms.ToolStripMenuItem loadROMToolStripMenuItem;
        private System.Windows.Forms.Button button_transfer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox_palette;
        private System.Windows.Forms.Button button_exportPalette;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Timer timer_buttons;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.Button button_exportAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_4bpp;
        private System.Windows.Forms.RadioButton radioButton_8bpp;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown numericUpDown_offsetTile;
        private System.Windows.Forms.NumericUpDown numericUpDown_offsetTilemap;
        private System.Windows.Forms.NumericUpDown numericUpDown_offsetPalette;
        private System.Windows.Forms.TextBox textBox_custom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button_confirm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labeltileSize;
        private System.Windows.Forms.ToolStripMenuItem reloadROMToolStripMenuItem;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_rowsSkipPal;
        private System.Windows.Forms.CheckBox checkBox_condense;
    }
}
