/*
 * A fixed-size About dialog that shows label pairs inside a group box, with an OK button and a
 * link label that opens the website. The caller may set WindowLocation before showing it, and
 * OnLoad moves the window there and rewrites the version and build-date labels. BackGround and
 * BackGroundLayout pass straight to the group box, which exists once the constructor has run.
 * Dispose(true) runs ReleaseResources, which disposes each control and the components container,
 * and then hands over to Form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RenviLio
{
    public class FrmAbout : Form
    {
        /// <summary>
        /// Set only at the end of ReleaseResources, so a second dispose returns early instead of
        /// disposing the controls again.
        /// </summary>
        private bool m_bIsDisposed;
        private Button m_AboutOkButton;
        private Label m_AboutVersionLabel;
        private Label m_AboutBuildDateLabel;
        private Label m_AboutAuthorLabel;
        private Label m_AboutCopyrightLabel;
        private Label m_AboutWebsiteLabel;
        private Label m_AboutVersionInfoLabel;
        private Label m_AboutBuildDateInfoLabel;
        private Label m_AboutAuthorInfoLabel;
        private Label m_AboutCopyrightInfoLabel;
        private LinkLabel m_AboutLinkWebsiteInfoLabel;
        private GroupBox m_AboutInfoGroupBox;
        /// <summary>
        /// Defaults to (0, 0), so if no caller sets WindowLocation, OnLoad places the form at the
        /// top-left of the desktop working area.
        /// </summary>
        private Point m_ParentLocation;
        private System.ComponentModel.Container components;
        public Point WindowLocation
        {
            get
            {
                return m_ParentLocation;
            }
            set
            {
                m_ParentLocation = value;
            }
        }
        /// <summary>
        /// Write-only. Each setter dereferences the group box, which InitializeComponent creates in
        /// the constructor.
        /// </summary>
        public Image BackGround
        {
            set
            {
                m_AboutInfoGroupBox.BackgroundImage = value;
            }
        }
        public ImageLayout BackGroundLayout
        {
            set
            {
                m_AboutInfoGroupBox.BackgroundImageLayout = value;
            }
        }
        public FrmAbout()
        {
            // Stays false if InitializeComponent or InitializeMembers throws. The finally block
            // then disposes the partly built form through Form's own Dispose, skipping
            // ReleaseResources, and the exception still propagates.
            bool bDispose = false;
            try
            {
                InitializeComponent();
                InitializeMembers();
                bDispose = true;
            }
            finally
            {
                if (!bDispose)
                {
                    base.Dispose(true);
                }
            }
        }
        private void ReleaseResources()
        {
            // Each control is null-checked below because a field may never have been assigned.
            if (m_bIsDisposed)
            {
                return;
            }
            if (m_AboutOkButton != null)
            {
                m_AboutOkButton.Dispose();
            }
            if (m_AboutVersionLabel != null)
            {
                m_AboutVersionLabel.Dispose();
            }
            if (m_AboutBuildDateLabel != null)
            {
                m_AboutBuildDateLabel.Dispose();
            }
            if (m_AboutAuthorLabel != null)
            {
                m_AboutAuthorLabel.Dispose();
            }
            if (m_AboutCopyrightLabel != null)
            {
                m_AboutCopyrightLabel.Dispose();
            }
            if (m_AboutWebsiteLabel != null)
            {
                m_AboutWebsiteLabel.Dispose();
            }
            if (m_AboutVersionInfoLabel != null)
            {
                m_AboutVersionInfoLabel.Dispose();
            }
            if (m_AboutBuildDateInfoLabel != null)
            {
                m_AboutBuildDateInfoLabel.Dispose();
            }
            if (m_AboutAuthorInfoLabel != null)
            {
                m_AboutAuthorInfoLabel.Dispose();
            }
            if (m_AboutCopyrightInfoLabel != null)
            {
                m_AboutCopyrightInfoLabel.Dispose();
            }
            if (m_AboutLinkWebsiteInfoLabel != null)
            {
                m_AboutLinkWebsiteInfoLabel.Dispose();
            }
            if (m_AboutInfoGroupBox != null)
            {
                m_AboutInfoGroupBox.Dispose();
            }
            if (components != null)
            {
                components.Dispose();
            }
            InternalReleaseUnmanaged();
            m_bIsDisposed = true;
        }
        private void InternalReleaseUnmanaged()
        {
        }
        private void InitializeMembers()
        {
            m_bIsDisposed = false;
        }
        /// <summary>
        /// The label texts set here replace the designer text on every load. base.OnLoad runs last,
        /// so Load event handlers already see the final position and texts.
        /// </summary>
        protected override void OnLoad(EventArgs l_EventArgs)
        {
            SetDesktopLocation(m_ParentLocation.X, m_ParentLocation.Y);
            m_AboutBuildDateInfoLabel.Text = "Dec  1 2025";
            m_AboutVersionInfoLabel.Text = "1.6";
            base.OnLoad(l_EventArgs);
        }
        private void Click_m_AboutLinkWebsiteInfoLabel(object l_Sender, LinkLabelLinkClickedEventArgs l_LinkLabelClickedEventArgs)
        {
            // Looks up the clicked link's index in the Links collection and marks it visited, so
            // it draws in the visited colour.
            m_AboutLinkWebsiteInfoLabel.Links[m_AboutLinkWebsiteInfoLabel.Links.IndexOf(l_LinkLabelClickedEventArgs.Link)].Visited = true;
            Process.Start("www.contoso.example");
        }
        private void Click_m_AboutOkButton(object l_Sender, EventArgs l_EventArgs)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Builds every control and adds the ten labels to the group box, which is then added to
        /// the form. Layout stays suspended until all properties are set. An alpha of 0 makes the
        /// group box background fully transparent.
        /// </summary>
        private void InitializeComponent()
        {
            m_AboutOkButton = new Button();
            m_AboutVersionLabel = new Label();
            m_AboutBuildDateLabel = new Label();
            m_AboutAuthorLabel = new Label();
            m_AboutCopyrightLabel = new Label();
            m_AboutWebsiteLabel = new Label();
            m_AboutVersionInfoLabel = new Label();
            m_AboutBuildDateInfoLabel = new Label();
            m_AboutAuthorInfoLabel = new Label();
            m_AboutCopyrightInfoLabel = new Label();
            m_AboutInfoGroupBox = new GroupBox();
            m_AboutLinkWebsiteInfoLabel = new LinkLabel();
            m_AboutInfoGroupBox.SuspendLayout();
            SuspendLayout();
            // m_AboutOkButton
            m_AboutOkButton.Location = new Point(136, 177);
            m_AboutOkButton.Name = "m_AboutOkButton";
            m_AboutOkButton.Size = new Size(47, 23);
            m_AboutOkButton.TabIndex = 11;
            m_AboutOkButton.Text = "Ok";
            m_AboutOkButton.UseVisualStyleBackColor = true;
            m_AboutOkButton.Click += new EventHandler(Click_m_AboutOkButton);
            // m_AboutVersionLabel
            m_AboutVersionLabel.AutoSize = true;
            m_AboutVersionLabel.BackColor = Color.Transparent;
            m_AboutVersionLabel.Location = new Point(30, 31);
            m_AboutVersionLabel.Name = "m_AboutVersionLabel";
            m_AboutVersionLabel.Size = new Size(45, 13);
            m_AboutVersionLabel.TabIndex = 1;
            m_AboutVersionLabel.Text = "Version:";
            // m_AboutBuildDateLabel
            m_AboutBuildDateLabel.AutoSize = true;
            m_AboutBuildDateLabel.BackColor = Color.Transparent;
            m_AboutBuildDateLabel.Location = new Point(16, 54);
            m_AboutBuildDateLabel.Name = "m_AboutBuildDateLabel";
            m_AboutBuildDateLabel.Size = new Size(59, 13);
            m_AboutBuildDateLabel.TabIndex = 3;
            m_AboutBuildDateLabel.Text = "Build Date:";
            // m_AboutAuthorLabel
            m_AboutAuthorLabel.AutoSize = true;
            m_AboutAuthorLabel.BackColor = Color.Transparent;
            m_AboutAuthorLabel.Location = new Point(34, 77);
            m_AboutAuthorLabel.Name = "m_AboutAuthorLabel";
            m_AboutAuthorLabel.Size = new Size(41, 13);
            m_AboutAuthorLabel.TabIndex = 5;
            m_AboutAuthorLabel.Text = "Author:";
            // m_AboutCopyrightLabel
            m_AboutCopyrightLabel.AutoSize = true;
            m_AboutCopyrightLabel.BackColor = Color.Transparent;
            m_AboutCopyrightLabel.Location = new Point(21, 100);
            m_AboutCopyrightLabel.Name = "m_AboutCopyrightLabel";
            m_AboutCopyrightLabel.Size = new Size(54, 13);
            m_AboutCopyrightLabel.TabIndex = 7;
            m_AboutCopyrightLabel.Text = "Copyright:";
            // m_AboutWebsiteLabel
            m_AboutWebsiteLabel.AutoSize = true;
            m_AboutWebsiteLabel.BackColor = Color.Transparent;
            m_AboutWebsiteLabel.Location = new Point(26, 123);
            m_AboutWebsiteLabel.Name = "m_AboutWebsiteLabel";
            m_AboutWebsiteLabel.Size = new Size(49, 13);
            m_AboutWebsiteLabel.TabIndex = 9;
            m_AboutWebsiteLabel.Text = "Website:";
            // m_AboutVersionInfoLabel
            m_AboutVersionInfoLabel.AutoSize = true;
            m_AboutVersionInfoLabel.BackColor = Color.Transparent;
            m_AboutVersionInfoLabel.Location = new Point(81, 31);
            m_AboutVersionInfoLabel.Name = "m_AboutVersionInfoLabel";
            m_AboutVersionInfoLabel.Size = new Size(22, 13);
            m_AboutVersionInfoLabel.TabIndex = 2;
            m_AboutVersionInfoLabel.Text = "1.6";
            m_AboutVersionInfoLabel.Click += new EventHandler(m_AboutVersionInfoLabel_Click);
            // m_AboutBuildDateInfoLabel
            m_AboutBuildDateInfoLabel.AutoSize = true;
            m_AboutBuildDateInfoLabel.BackColor = Color.Transparent;
            m_AboutBuildDateInfoLabel.Location = new Point(81, 54);
            m_AboutBuildDateInfoLabel.Name = "m_AboutBuildDateInfoLabel";
            m_AboutBuildDateInfoLabel.Size = new Size(82, 13);
            m_AboutBuildDateInfoLabel.TabIndex = 4;
            m_AboutBuildDateInfoLabel.Text = "December 1, 2025";
            // m_AboutAuthorInfoLabel
            m_AboutAuthorInfoLabel.AutoSize = true;
            m_AboutAuthorInfoLabel.BackColor = Color.Transparent;
            m_AboutAuthorInfoLabel.Location = new Point(81, 77);
            m_AboutAuthorInfoLabel.Name = "m_AboutAuthorInfoLabel";
            m_AboutAuthorInfoLabel.Size = new Size(143, 13);
            m_AboutAuthorInfoLabel.TabIndex = 6;
            m_AboutAuthorInfoLabel.Text = "Contoso Systems Ltd.";
            // m_AboutCopyrightInfoLabel
            m_AboutCopyrightInfoLabel.AutoSize = true;
            m_AboutCopyrightInfoLabel.BackColor = Color.Transparent;
            m_AboutCopyrightInfoLabel.Location = new Point(81, 100);
            m_AboutCopyrightInfoLabel.Name = "m_AboutCopyrightInfoLabel";
            m_AboutCopyrightInfoLabel.Size = new Size(206, 13);
            m_AboutCopyrightInfoLabel.TabIndex = 8;
            m_AboutCopyrightInfoLabel.Text = "©2016-2025 Contoso Systems Ltd.";
            // m_AboutInfoGroupBox
            m_AboutInfoGroupBox.BackColor = Color.FromArgb(0, 0, 0, 240);
            m_AboutInfoGroupBox.Controls.Add(m_AboutAuthorInfoLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutAuthorLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutBuildDateInfoLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutBuildDateLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutCopyrightInfoLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutCopyrightLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutLinkWebsiteInfoLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutVersionInfoLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutVersionLabel);
            m_AboutInfoGroupBox.Controls.Add(m_AboutWebsiteLabel);
            m_AboutInfoGroupBox.Location = new Point(12, 12);
            m_AboutInfoGroupBox.Name = "m_AboutInfoGroupBox";
            m_AboutInfoGroupBox.Size = new Size(294, 159);
            m_AboutInfoGroupBox.TabIndex = 0;
            m_AboutInfoGroupBox.TabStop = false;
            m_AboutInfoGroupBox.Text = "RenviLio";
            // m_AboutLinkWebsiteInfoLabel
            m_AboutLinkWebsiteInfoLabel.AutoSize = true;
            m_AboutLinkWebsiteInfoLabel.BackColor = Color.Transparent;
            m_AboutLinkWebsiteInfoLabel.Location = new Point(84, 123);
            m_AboutLinkWebsiteInfoLabel.Name = "m_AboutLinkWebsiteInfoLabel";
            m_AboutLinkWebsiteInfoLabel.Size = new Size(99, 13);
            m_AboutLinkWebsiteInfoLabel.TabIndex = 10;
            m_AboutLinkWebsiteInfoLabel.TabStop = true;
            m_AboutLinkWebsiteInfoLabel.Text = "www.contoso.example";
            m_AboutLinkWebsiteInfoLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(Click_m_AboutLinkWebsiteInfoLabel);
            // FrmAbout
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            ClientSize = new Size(318, 206);
            ControlBox = false;
            Controls.Add(m_AboutInfoGroupBox);
            Controls.Add(m_AboutOkButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAbout";
            Text = "About";
            m_AboutInfoGroupBox.ResumeLayout(false);
            m_AboutInfoGroupBox.PerformLayout();
            ResumeLayout(false);
        }
        private void m_AboutVersionInfoLabel_Click(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // On the managed path, the finally block calls base.Dispose even if disposing a
            // control throws. The finalizer path only calls the unmanaged hook.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    InternalReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
