namespace BriviLio.customcontrols
{
    partial class ClassUpdater
    {
        private System.ComponentModel.IContainer components = null;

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
            this.uc_Updater1 = new ClassRoomUpdater.uc_Updater();
            this.SuspendLayout();
            // 
            // uc_Updater1
            // 
            this.uc_Updater1.BackColor = System.Drawing.Color.White;
            this.uc_Updater1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uc_Updater1.IsUpdateAvailable = false;
            this.uc_Updater1.Location = new System.Drawing.Point(0, 0);
            this.uc_Updater1.Name = "uc_Updater1";
            this.uc_Updater1.Size = new System.Drawing.Size(678, 300);
            this.uc_Updater1.TabIndex = 0;
            // 
            // ClassUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uc_Updater1);
            this.Name = "ClassUpdater";
            this.Size = new System.Drawing.Size(681, 303);
            this.ResumeLayout(false);
        }

        private ClassRoomUpdater.uc_Updater uc_Updater1;
    }
}
