/*
 * A dialog form whose whole client area is one docked MultiLapsePanel; the constructor builds the
 * layout, applies the shared DevExpress style settings and then resizes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daldaDex
{
    public class MultiLapseSetup : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private MultiLapsePanel multiLapsePanel1;

        public MultiLapseSetup()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            // Keeps the designer width of 284 but replaces the designer height of 451 with 288.
            ClientSize = new Size(ClientSize.Width, 288);   // If a line is added to the settings pane, this should be set to 288 + 45 * (number of lines added)
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.multiLapsePanel1 = new daldaDex.MultiLapsePanel();
            this.SuspendLayout();
            // 
            // multiLapsePanel1
            // 
            this.multiLapsePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiLapsePanel1.Location = new System.Drawing.Point(0, 0);
            this.multiLapsePanel1.Name = "multiLapsePanel1";
            this.multiLapsePanel1.Size = new System.Drawing.Size(284, 451);
            this.multiLapsePanel1.TabIndex = 0;
            // 
            // MultiLapseSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 451);
            this.Controls.Add(this.multiLapsePanel1);
            this.Name = "MultiLapseSetup";
            this.Text = "MultiLapse Setup";
            this.ResumeLayout(false);
        }
    }
}
