using System.ComponentModel;

namespace UFilter.Admin
{
    partial class UFilterLicenceControl
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ruleTree = new System.Windows.Forms.TreeView();
            this.licenceStatusLabel = new System.Windows.Forms.Label();
            this.licenceStatus = new System.Windows.Forms.Label();
            this.affectedCameras = new System.Windows.Forms.Label();
            this.affectedCamerasLabel = new System.Windows.Forms.Label();
            this.maxCameras = new System.Windows.Forms.Label();
            this.maxCameraLabel = new System.Windows.Forms.Label();
            this.availableCamerasLabel = new System.Windows.Forms.Label();
            this.availableCameras = new System.Windows.Forms.Label();
            this.withoutLicence = new System.Windows.Forms.Label();
            this.withoutLicenceLabel = new System.Windows.Forms.Label();
            this.expiration = new System.Windows.Forms.Label();
            this.expirationLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ruleTree
            // 
            this.ruleTree.Location = new System.Drawing.Point(0, 130);
            this.ruleTree.Name = "ruleTree";
            this.ruleTree.Size = new System.Drawing.Size(419, 496);
            this.ruleTree.TabIndex = 0;
            // 
            // licenceStatusLabel
            // 
            this.licenceStatusLabel.Location = new System.Drawing.Point(3, 11);
            this.licenceStatusLabel.Name = "licenceStatusLabel";
            this.licenceStatusLabel.Size = new System.Drawing.Size(96, 16);
            this.licenceStatusLabel.TabIndex = 1;
            this.licenceStatusLabel.Text = "Licence status";
            // 
            // licenceStatus
            // 
            this.licenceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.licenceStatus.Location = new System.Drawing.Point(227, 11);
            this.licenceStatus.Name = "licenceStatus";
            this.licenceStatus.Size = new System.Drawing.Size(220, 16);
            this.licenceStatus.TabIndex = 2;
            // 
            // affectedCameras
            // 
            this.affectedCameras.Location = new System.Drawing.Point(227, 27);
            this.affectedCameras.Name = "affectedCameras";
            this.affectedCameras.Size = new System.Drawing.Size(96, 16);
            this.affectedCameras.TabIndex = 4;
            this.affectedCameras.Text = "0";
            // 
            // affectedCamerasLabel
            // 
            this.affectedCamerasLabel.Location = new System.Drawing.Point(3, 27);
            this.affectedCamerasLabel.Name = "affectedCamerasLabel";
            this.affectedCamerasLabel.Size = new System.Drawing.Size(96, 16);
            this.affectedCamerasLabel.TabIndex = 3;
            this.affectedCamerasLabel.Text = "Affected cameras";
            // 
            // maxCameras
            // 
            this.maxCameras.Location = new System.Drawing.Point(227, 43);
            this.maxCameras.Name = "maxCameras";
            this.maxCameras.Size = new System.Drawing.Size(96, 16);
            this.maxCameras.TabIndex = 6;
            this.maxCameras.Text = "0";
            // 
            // maxCameraLabel
            // 
            this.maxCameraLabel.Location = new System.Drawing.Point(3, 43);
            this.maxCameraLabel.Name = "maxCameraLabel";
            this.maxCameraLabel.Size = new System.Drawing.Size(199, 16);
            this.maxCameraLabel.TabIndex = 5;
            this.maxCameraLabel.Text = "Maximum number of cameras";
            // 
            // availableCamerasLabel
            // 
            this.availableCamerasLabel.Location = new System.Drawing.Point(3, 59);
            this.availableCamerasLabel.Name = "availableCamerasLabel";
            this.availableCamerasLabel.Size = new System.Drawing.Size(147, 16);
            this.availableCamerasLabel.TabIndex = 7;
            this.availableCamerasLabel.Text = "Available cameras";
            // 
            // availableCameras
            // 
            this.availableCameras.Location = new System.Drawing.Point(227, 59);
            this.availableCameras.Name = "availableCameras";
            this.availableCameras.Size = new System.Drawing.Size(70, 16);
            this.availableCameras.TabIndex = 8;
            this.availableCameras.Text = "0";
            // 
            // withoutLicence
            // 
            this.withoutLicence.Location = new System.Drawing.Point(227, 75);
            this.withoutLicence.Name = "withoutLicence";
            this.withoutLicence.Size = new System.Drawing.Size(96, 16);
            this.withoutLicence.TabIndex = 10;
            this.withoutLicence.Text = "0";
            // 
            // withoutLicenceLabel
            // 
            this.withoutLicenceLabel.Location = new System.Drawing.Point(3, 75);
            this.withoutLicenceLabel.Name = "withoutLicenceLabel";
            this.withoutLicenceLabel.Size = new System.Drawing.Size(147, 16);
            this.withoutLicenceLabel.TabIndex = 9;
            this.withoutLicenceLabel.Text = "Without licence";
            // 
            // expiration
            // 
            this.expiration.Location = new System.Drawing.Point(227, 91);
            this.expiration.Name = "expiration";
            this.expiration.Size = new System.Drawing.Size(106, 16);
            this.expiration.TabIndex = 12;
            // 
            // expirationLabel
            // 
            this.expirationLabel.Location = new System.Drawing.Point(3, 91);
            this.expirationLabel.Name = "expirationLabel";
            this.expirationLabel.Size = new System.Drawing.Size(147, 16);
            this.expirationLabel.TabIndex = 11;
            this.expirationLabel.Text = "Licence expiration";
            // 
            // UFilterLicenceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expiration);
            this.Controls.Add(this.expirationLabel);
            this.Controls.Add(this.withoutLicence);
            this.Controls.Add(this.withoutLicenceLabel);
            this.Controls.Add(this.availableCameras);
            this.Controls.Add(this.availableCamerasLabel);
            this.Controls.Add(this.maxCameras);
            this.Controls.Add(this.maxCameraLabel);
            this.Controls.Add(this.affectedCameras);
            this.Controls.Add(this.affectedCamerasLabel);
            this.Controls.Add(this.licenceStatus);
            this.Controls.Add(this.licenceStatusLabel);
            this.Controls.Add(this.ruleTree);
            this.Name = "UFilterLicenceControl";
            this.Size = new System.Drawing.Size(684, 743);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label expiration;
        private System.Windows.Forms.Label expirationLabel;
        private System.Windows.Forms.Label withoutLicence;
        private System.Windows.Forms.Label withoutLicenceLabel;
        private System.Windows.Forms.Label maxCameras;
        private System.Windows.Forms.Label maxCameraLabel;
        private System.Windows.Forms.Label availableCamerasLabel;
        private System.Windows.Forms.Label availableCameras;
        private System.Windows.Forms.TreeView ruleTree;
        private System.Windows.Forms.Label licenceStatusLabel;
        private System.Windows.Forms.Label licenceStatus;
        private System.Windows.Forms.Label affectedCameras;
        private System.Windows.Forms.Label affectedCamerasLabel;
    }
}
