namespace Context_Menu_Editor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listItems = new System.Windows.Forms.ListView();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.pictureIcon = new System.Windows.Forms.PictureBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.pictureCpu = new System.Windows.Forms.PictureBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.listItems.HideSelection = false;
            this.listItems.Location = new System.Drawing.Point(12, 12);
            this.listItems.MultiSelect = false;
            this.listItems.Name = "listItems";
            this.listItems.Size = new System.Drawing.Size(260, 340);
            this.listItems.SmallImageList = this.imageListSmall;
            this.listItems.View = System.Windows.Forms.View.List;
            this.listItems.SelectedIndexChanged += new System.EventHandler(this.listItems_SelectedIndexChanged);
            this.pictureIcon.Location = new System.Drawing.Point(284, 12);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonRefresh.Image = global::Context_Menu_Editor.Properties.Resources.refreshlist;
            this.buttonRefresh.Location = new System.Drawing.Point(284, 72);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(80, 28);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            this.buttonRemove.Location = new System.Drawing.Point(284, 106);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(80, 28);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            this.pictureCpu.Image = global::Context_Menu_Editor.Properties.Resources.win_cpu;
            this.pictureCpu.Location = new System.Drawing.Point(380, 12);
            this.pictureCpu.Name = "pictureCpu";
            this.pictureCpu.Size = new System.Drawing.Size(48, 48);
            this.pictureCpu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(380, 72);
            this.labelInfo.Name = "labelInfo";
            this.ClientSize = new System.Drawing.Size(780, 364);
            this.Controls.Add(this.listItems);
            this.Controls.Add(this.pictureIcon);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.pictureCpu);
            this.Controls.Add(this.labelInfo);
            this.Name = "MainForm";
            this.Text = "Context Menu Editor";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView listItems;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.PictureBox pictureIcon;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.PictureBox pictureCpu;
        private System.Windows.Forms.Label labelInfo;
    }
}
