namespace ServCheck
{
    partial class Settings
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
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.lblEnterSound = new System.Windows.Forms.Label();
            this.txtEnterSound = new System.Windows.Forms.TextBox();
            this.lblLeaveSound = new System.Windows.Forms.Label();
            this.txtLeaveSound = new System.Windows.Forms.TextBox();
            this.lblServerDownSound = new System.Windows.Forms.Label();
            this.txtServerDownSound = new System.Windows.Forms.TextBox();
            this.lblServerUpSound = new System.Windows.Forms.Label();
            this.txtServerUpSound = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(12, 15);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "Server IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(130, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 41);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(130, 38);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(200, 20);
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Location = new System.Drawing.Point(130, 66);
            this.chkSound.Name = "chkSound";
            this.chkSound.Text = "Sound notifications";
            // 
            // lblEnterSound
            // 
            this.lblEnterSound.AutoSize = true;
            this.lblEnterSound.Location = new System.Drawing.Point(12, 93);
            this.lblEnterSound.Name = "lblEnterSound";
            this.lblEnterSound.Text = "Player joined sound:";
            // 
            // txtEnterSound
            // 
            this.txtEnterSound.Location = new System.Drawing.Point(130, 90);
            this.txtEnterSound.Name = "txtEnterSound";
            this.txtEnterSound.Size = new System.Drawing.Size(200, 20);
            // 
            // lblLeaveSound
            // 
            this.lblLeaveSound.AutoSize = true;
            this.lblLeaveSound.Location = new System.Drawing.Point(12, 119);
            this.lblLeaveSound.Name = "lblLeaveSound";
            this.lblLeaveSound.Text = "Player left sound:";
            // 
            // txtLeaveSound
            // 
            this.txtLeaveSound.Location = new System.Drawing.Point(130, 116);
            this.txtLeaveSound.Name = "txtLeaveSound";
            this.txtLeaveSound.Size = new System.Drawing.Size(200, 20);
            // 
            // lblServerDownSound
            // 
            this.lblServerDownSound.AutoSize = true;
            this.lblServerDownSound.Location = new System.Drawing.Point(12, 145);
            this.lblServerDownSound.Name = "lblServerDownSound";
            this.lblServerDownSound.Text = "Server down sound:";
            // 
            // txtServerDownSound
            // 
            this.txtServerDownSound.Location = new System.Drawing.Point(130, 142);
            this.txtServerDownSound.Name = "txtServerDownSound";
            this.txtServerDownSound.Size = new System.Drawing.Size(200, 20);
            // 
            // lblServerUpSound
            // 
            this.lblServerUpSound.AutoSize = true;
            this.lblServerUpSound.Location = new System.Drawing.Point(12, 171);
            this.lblServerUpSound.Name = "lblServerUpSound";
            this.lblServerUpSound.Text = "Server up sound:";
            // 
            // txtServerUpSound
            // 
            this.txtServerUpSound.Location = new System.Drawing.Point(130, 168);
            this.txtServerUpSound.Name = "txtServerUpSound";
            this.txtServerUpSound.Size = new System.Drawing.Size(200, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(174, 198);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Settings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 233);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.lblEnterSound);
            this.Controls.Add(this.txtEnterSound);
            this.Controls.Add(this.lblLeaveSound);
            this.Controls.Add(this.txtLeaveSound);
            this.Controls.Add(this.lblServerDownSound);
            this.Controls.Add(this.txtServerDownSound);
            this.Controls.Add(this.lblServerUpSound);
            this.Controls.Add(this.txtServerUpSound);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Label lblEnterSound;
        private System.Windows.Forms.TextBox txtEnterSound;
        private System.Windows.Forms.Label lblLeaveSound;
        private System.Windows.Forms.TextBox txtLeaveSound;
        private System.Windows.Forms.Label lblServerDownSound;
        private System.Windows.Forms.TextBox txtServerDownSound;
        private System.Windows.Forms.Label lblServerUpSound;
        private System.Windows.Forms.TextBox txtServerUpSound;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
