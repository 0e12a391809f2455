using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace RenviLio
{
	public partial class FrmRenviLio : Form
	{
#region INITIALIZE COMPONENT
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			
            this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_MenuStrip.SuspendLayout();
			
            this.m_FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_DisconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			
            this.m_DongleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_RadioRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_NodeDiscoverySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			
            this.m_NodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_DownloadLogDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_SetDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UploadScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			
            this.m_OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RearrangeNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_RetainNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ScreenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripSeparatorMessageWindow = new System.Windows.Forms.ToolStripSeparator();
			this.m_DebugWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			
            this.m_HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_CheckForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_IndicatorCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_UsersGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripSeparatorAboutRenviLio = new System.Windows.Forms.ToolStripSeparator();
			this.m_AboutRenviLioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			
			this.m_OpenGLRefreshTimer = new System.Windows.Forms.Timer(this.components);
			
			this.m_StatusStrip = new System.Windows.Forms.StatusStrip();
			this.m_StatusStrip.SuspendLayout();
			this.m_ToolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_ToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			
			this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
			this.m_ToolStrip.SuspendLayout();
			this.m_ToolStripButtonConnect = new System.Windows.Forms.ToolStripButton();
			this.m_ToolStripSeparatorConnectButton = new System.Windows.Forms.ToolStripSeparator();
			this.m_ToolStripButtonPing = new System.Windows.Forms.ToolStripButton();
			this.m_ToolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
			this.m_ToolStripSeparatorChannelFilter = new System.Windows.Forms.ToolStripSeparator();
			this.m_ToolStripChannelFilterLabel = new System.Windows.Forms.ToolStripLabel();
			this.m_ToolStripComboBoxChannelFilter = new System.Windows.Forms.ToolStripComboBox();
			this.m_ToolStripButtonStop = new System.Windows.Forms.ToolStripButton();
			this.m_ToolStripSeparatorNodeAddress = new System.Windows.Forms.ToolStripSeparator();
			this.m_ToolStripNodeAddressLabel = new System.Windows.Forms.ToolStripLabel();
			this.m_ToolStripAddNodeButton = new System.Windows.Forms.ToolStripButton();
			this.m_ToolStripRemoveNodeButton = new System.Windows.Forms.ToolStripButton();
			
			this.SuspendLayout();
			
            // 
			// MenuStrip
			// 
            					
			this.m_MenuStrip.Items.Add(this.m_FileToolStripMenuItem);
			this.m_MenuStrip.Items.Add(this.m_DongleToolStripMenuItem);
			this.m_MenuStrip.Items.Add(this.m_NodeToolStripMenuItem);
			this.m_MenuStrip.Items.Add(this.m_OptionsToolStripMenuItem);
			this.m_MenuStrip.Items.Add(this.m_HelpToolStripMenuItem);
			this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
			this.m_MenuStrip.Name = "m_MenuStrip";
			this.m_MenuStrip.Size = new System.Drawing.Size(704, 24);
			this.m_MenuStrip.TabIndex = 0;
			this.m_MenuStrip.Text = "MenuStrip";
			
            // 
            // FileToolStripMenuItem
            // 
			
            this.m_FileToolStripMenuItem.DropDownItems.Add(this.m_ConnectToolStripMenuItem);
			this.m_FileToolStripMenuItem.DropDownItems.Add(this.m_DisconnectToolStripMenuItem);
            this.m_FileToolStripMenuItem.DropDownItems.Add(this.m_ToolStripSeparator1);
			this.m_FileToolStripMenuItem.DropDownItems.Add(this.m_ExitToolStripMenuItem);
			this.m_FileToolStripMenuItem.Name = "m_FileToolStripMenuItem";
			this.m_FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.m_FileToolStripMenuItem.Text = "File";
			
			this.m_ConnectToolStripMenuItem.Name = "m_ConnectToolStripMenuItem";
			this.m_ConnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.m_ConnectToolStripMenuItem.Text = "Connect";
			this.m_ConnectToolStripMenuItem.Click += new System.EventHandler(this.Click_ConnectMenuItem);
			
			this.m_DisconnectToolStripMenuItem.Enabled = false;
			this.m_DisconnectToolStripMenuItem.Name = "m_DisconnectToolStripMenuItem";
			this.m_DisconnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.m_DisconnectToolStripMenuItem.Text = "Disconnect";
			this.m_DisconnectToolStripMenuItem.Click += new System.EventHandler(this.Click_DisconnectMenuItem);
			
            this.m_ExitToolStripMenuItem.Name = "m_ExitToolStripMenuItem";
			this.m_ExitToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.m_ExitToolStripMenuItem.Text = "Exit";
			this.m_ExitToolStripMenuItem.Click += new System.EventHandler(this.Click_ExitToolStripMenuItem);
			
            // 
			// Dongle ToolStripMenuItem
			// 
            this.m_DongleToolStripMenuItem.DropDownItems.Add(this.m_RadioRateToolStripMenuItem);
            this.m_DongleToolStripMenuItem.DropDownItems.Add(this.m_NodeDiscoverySettingsToolStripMenuItem);
			this.m_DongleToolStripMenuItem.Name = "m_DongleToolStripMenuItem";
			this.m_DongleToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.m_DongleToolStripMenuItem.Text = "Dongle";
			
			this.m_RadioRateToolStripMenuItem.Enabled = false;
			this.m_RadioRateToolStripMenuItem.BackColor = Color.Black;
			this.m_RadioRateToolStripMenuItem.ForeColor = Color.White;
			this.m_RadioRateToolStripMenuItem.Name = "m_RadioRateToolStripMenuItem";
			this.m_RadioRateToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_RadioRateToolStripMenuItem.Text = "Configuration Settings";
			this.m_RadioRateToolStripMenuItem.Click += new System.EventHandler(this.Click_RadioRateToolStripMenuItem);
			
            this.m_NodeDiscoverySettingsToolStripMenuItem.Enabled = false;
			this.m_NodeDiscoverySettingsToolStripMenuItem.BackColor = Color.Black;
			this.m_NodeDiscoverySettingsToolStripMenuItem.ForeColor = Color.White;
			this.m_NodeDiscoverySettingsToolStripMenuItem.Name = "m_NodeDiscoverySettingsToolStripMenuItem";
			this.m_NodeDiscoverySettingsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.m_NodeDiscoverySettingsToolStripMenuItem.Text = "Node Discovery Settings";
			this.m_NodeDiscoverySettingsToolStripMenuItem.Click += new System.EventHandler(this.Click_NodeDiscoverySettingsToolStripMenuItem);
			
            // 
			// Node ToolStripMenuItem
			// 
            this.m_NodeToolStripMenuItem.DropDownItems.Add(this.m_DownloadLogDataToolStripMenuItem);
			this.m_NodeToolStripMenuItem.DropDownItems.Add(this.m_SetDateTimeToolStripMenuItem);
            this.m_NodeToolStripMenuItem.DropDownItems.Add(this.m_UploadScriptToolStripMenuItem);
			this.m_NodeToolStripMenuItem.Name = "m_NodeToolStripMenuItem";
			this.m_NodeToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.m_NodeToolStripMenuItem.Text = "Node";
			
			this.m_DownloadLogDataToolStripMenuItem.Enabled = false;
			this.m_DownloadLogDataToolStripMenuItem.BackColor = Color.Black;
			this.m_DownloadLogDataToolStripMenuItem.ForeColor = Color.White;
			this.m_DownloadLogDataToolStripMenuItem.Name = "m_DownloadLogDataToolStripMenuItem";
			this.m_DownloadLogDataToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.m_DownloadLogDataToolStripMenuItem.Text = "Log Data Manager";
			this.m_DownloadLogDataToolStripMenuItem.Click += new System.EventHandler(this.Click_DownloadLogDataToolStripMenuItem);
			
            this.m_SetDateTimeToolStripMenuItem.Enabled = false;
			this.m_SetDateTimeToolStripMenuItem.BackColor = Color.Black;
			this.m_SetDateTimeToolStripMenuItem.ForeColor = Color.White;
			this.m_SetDateTimeToolStripMenuItem.Name = "m_SetDateTimeToolStripMenuItem";
			this.m_SetDateTimeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.m_SetDateTimeToolStripMenuItem.Text = "Date/Time Configuration";
			this.m_SetDateTimeToolStripMenuItem.Click += new System.EventHandler(this.Click_SetDateTimeToolStripMenuItem);
			
            this.m_UploadScriptToolStripMenuItem.Enabled = false;
			this.m_UploadScriptToolStripMenuItem.BackColor = Color.Black;
			this.m_UploadScriptToolStripMenuItem.ForeColor = Color.White;
            this.m_UploadScriptToolStripMenuItem.Name = "m_UploadScriptToolStripMenuItem";
            this.m_UploadScriptToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.m_UploadScriptToolStripMenuItem.Text = "Upload Script";
            this.m_UploadScriptToolStripMenuItem.Click += new System.EventHandler(this.Click_UploadScriptToolStripMenuItem);

// 
			// Options ToolStripMenuItem
			// 
            					
			this.m_OptionsToolStripMenuItem.DropDownItems.Add(this.m_RearrangeNodesToolStripMenuItem);
			this.m_OptionsToolStripMenuItem.DropDownItems.Add(this.m_RetainNodesToolStripMenuItem);
			this.m_OptionsToolStripMenuItem.DropDownItems.Add(this.m_ScreenshotToolStripMenuItem);
			this.m_OptionsToolStripMenuItem.DropDownItems.Add(this.m_ToolStripSeparatorMessageWindow);
			this.m_OptionsToolStripMenuItem.DropDownItems.Add(this.m_DebugWindowToolStripMenuItem);
			this.m_OptionsToolStripMenuItem.Name = "m_OptionsToolStripMenuItem";
			this.m_OptionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.m_OptionsToolStripMenuItem.Text = "Options";
            			
			this.m_RearrangeNodesToolStripMenuItem.Enabled = false;
            this.m_RearrangeNodesToolStripMenuItem.BackColor = Color.Black;
            this.m_RearrangeNodesToolStripMenuItem.ForeColor = Color.White;
            this.m_RearrangeNodesToolStripMenuItem.Name = "m_RearrangeNodesToolStripMenuItem";
            this.m_RearrangeNodesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_RearrangeNodesToolStripMenuItem.Text = "Rearrange Nodes";
            this.m_RearrangeNodesToolStripMenuItem.Click += new System.EventHandler(this.Click_RearrangeNodesToolStripMenuItem);
			
            this.m_RetainNodesToolStripMenuItem.Enabled = false;
            this.m_RetainNodesToolStripMenuItem.BackColor = Color.Black;
            this.m_RetainNodesToolStripMenuItem.ForeColor = Color.White;
            this.m_RetainNodesToolStripMenuItem.Name = "m_RetainNodesToolStripMenuItem";
            this.m_RetainNodesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.m_RetainNodesToolStripMenuItem.Text = "Retain Nodes";
            this.m_RetainNodesToolStripMenuItem.Click += new System.EventHandler(this.Click_RetainNodesToolStripMenuItem);
			
            this.m_ScreenshotToolStripMenuItem.Enabled = false;
            this.m_ScreenshotToolStripMenuItem.BackColor = Color.Black;
            this.m_ScreenshotToolStripMenuItem.ForeColor = Color.White;
			this.m_ScreenshotToolStripMenuItem.Name = "m_ScreenshotToolStripMenuItem";
			this.m_ScreenshotToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_ScreenshotToolStripMenuItem.Text = "Take Screen Capture";
			this.m_ScreenshotToolStripMenuItem.Click += new System.EventHandler(this.Click_ScreenshotToolStripMenuItem);
			
			this.m_DebugWindowToolStripMenuItem.Name = "m_DebugWindowToolStripMenuItem";
			this.m_DebugWindowToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.m_DebugWindowToolStripMenuItem.Text = "Message Window";
			this.m_DebugWindowToolStripMenuItem.Click += new System.EventHandler(this.Click_DebugWindowToolStripMenuItem);
			
            // 
			// Help ToolStripMenuItems
			// 
            					
			this.m_HelpToolStripMenuItem.DropDownItems.Add(this.m_CheckForUpdatesToolStripMenuItem);
			this.m_HelpToolStripMenuItem.DropDownItems.Add(this.m_IndicatorCodesToolStripMenuItem);
			this.m_HelpToolStripMenuItem.DropDownItems.Add(this.m_UsersGuideToolStripMenuItem);
            this.m_HelpToolStripMenuItem.DropDownItems.Add(this.m_ToolStripSeparatorAboutRenviLio);
			this.m_HelpToolStripMenuItem.DropDownItems.Add(this.m_AboutRenviLioToolStripMenuItem);
			this.m_HelpToolStripMenuItem.Name = "m_HelpToolStripMenuItem";
			this.m_HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.m_HelpToolStripMenuItem.Text = "Help";
			            
			this.m_CheckForUpdatesToolStripMenuItem.Name = "m_CheckForUpdatesToolStripMenuItem";
			this.m_CheckForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.m_CheckForUpdatesToolStripMenuItem.Text = "Check for Updates";
			this.m_CheckForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.Click_CheckForUpdatesToolStripMenuItem);
			
			this.m_IndicatorCodesToolStripMenuItem.Name = "m_IndicatorCodesToolStripMenuItem";
			this.m_IndicatorCodesToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.m_IndicatorCodesToolStripMenuItem.Text = "Indicator Codes";
			this.m_IndicatorCodesToolStripMenuItem.Click += new System.EventHandler(this.Click_IndicatorCodesToolStripMenuItem);
			
            this.m_UsersGuideToolStripMenuItem.Name = "m_UsersGuideToolStripMenuItem";
			this.m_UsersGuideToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.m_UsersGuideToolStripMenuItem.Text = "User's Guide";
			this.m_UsersGuideToolStripMenuItem.Click += new System.EventHandler(this.Click_UsersGuideToolStripMenuItem);
			
            this.m_AboutRenviLioToolStripMenuItem.Name = "m_AboutRenviLioToolStripMenuItem";
			this.m_AboutRenviLioToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
			this.m_AboutRenviLioToolStripMenuItem.Text = "About RenviLio";
			this.m_AboutRenviLioToolStripMenuItem.Click += new System.EventHandler(this.Click_AboutRenviLioToolStripMenuItem);
			
            // 
			// StatusStrip
			// 
            					
			this.m_StatusStrip.Items.Add(this.m_ToolStripStatusLabelInfo);
			this.m_StatusStrip.Items.Add(this.m_ToolStripProgressBar);
			this.m_StatusStrip.Location = new System.Drawing.Point(0, 477);
			this.m_StatusStrip.Name = "m_StatusStrip";
			this.m_StatusStrip.Size = new System.Drawing.Size(704, 22);
			this.m_StatusStrip.TabIndex = 2;
			this.m_StatusStrip.Text = "StatusStrip1";
			
            this.m_ToolStripStatusLabelInfo.AutoSize = false;
			this.m_ToolStripStatusLabelInfo.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
			this.m_ToolStripStatusLabelInfo.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.m_ToolStripStatusLabelInfo.Name = "m_ToolStripStatusLabelInfo";
			this.m_ToolStripStatusLabelInfo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripStatusLabelInfo.Size = new System.Drawing.Size(400, 17);
			this.m_ToolStripStatusLabelInfo.Text = "Disconnected from the USB Dongle.";
			this.m_ToolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
            this.m_ToolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.m_ToolStripProgressBar.AutoSize = false;
			this.m_ToolStripProgressBar.ForeColor = Color.Lime;
			this.m_ToolStripProgressBar.Margin = new System.Windows.Forms.Padding(170, 3, 0, 2);
			this.m_ToolStripProgressBar.MarqueeAnimationSpeed = 1000;
			this.m_ToolStripProgressBar.MergeIndex = 1;
			this.m_ToolStripProgressBar.Name = "m_ToolStripProgressBar";
			this.m_ToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
			this.m_ToolStripProgressBar.Step = 0;
			this.m_ToolStripProgressBar.ToolTipText = "Operation Progress";
			
            this.m_ToolStripNodeAddressMaskedTextBox = new MaskedTextBox();
            this.m_ToolStripNodeAddressMaskedTextBox.AllowPromptAsInput = false;
			this.m_ToolStripNodeAddressMaskedTextBox.AsciiOnly = true;
			this.m_ToolStripNodeAddressMaskedTextBox.Enabled = false;
			this.m_ToolStripNodeAddressMaskedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.m_ToolStripNodeAddressMaskedTextBox.HidePromptOnLeave = true;
			this.m_ToolStripNodeAddressMaskedTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_ToolStripNodeAddressMaskedTextBox.Location = new System.Drawing.Point(448, 32);
			this.m_ToolStripNodeAddressMaskedTextBox.Mask = ">AA-AA-AA";
			this.m_ToolStripNodeAddressMaskedTextBox.Name = "m_ToolStripNodeAddressMaskedTextBox";
			this.m_ToolStripNodeAddressMaskedTextBox.ResetOnPrompt = false;
			this.m_ToolStripNodeAddressMaskedTextBox.ResetOnSpace = false;
			this.m_ToolStripNodeAddressMaskedTextBox.Size = new System.Drawing.Size(120, 23);
			this.m_ToolStripNodeAddressMaskedTextBox.TabIndex = 3;
			this.m_ToolStripNodeAddressMaskedTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_ToolStripNodeAddressMaskedTextBox);
			this.m_ToolStripNodeAddressMaskedTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_ToolStripNodeAddressMaskedTextBox);
			
            // 
			// ToolStrip
			// 
            this.m_ToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.m_ToolStrip.CanOverflow = false;
			this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			
            this.m_ToolStrip.Items.Add(this.m_ToolStripButtonConnect);
            this.m_ToolStrip.Items.Add(this.m_ToolStripSeparatorConnectButton);
            this.m_ToolStrip.Items.Add(this.m_ToolStripButtonPing);
			this.m_ToolStrip.Items.Add(this.m_ToolStripButtonUpdate);
			this.m_ToolStrip.Items.Add(this.m_ToolStripSeparatorChannelFilter);
			this.m_ToolStrip.Items.Add(this.m_ToolStripChannelFilterLabel);
			this.m_ToolStrip.Items.Add(this.m_ToolStripComboBoxChannelFilter);
			this.m_ToolStrip.Items.Add(this.m_ToolStripButtonStop);
			this.m_ToolStrip.Items.Add(this.m_ToolStripSeparatorNodeAddress);
			this.m_ToolStrip.Items.Add(this.m_ToolStripNodeAddressLabel);
			this.m_ToolStrip.Items.Add(this.m_ToolStripAddNodeButton);
			this.m_ToolStrip.Items.Add(this.m_ToolStripRemoveNodeButton);
			
			this.m_ToolStrip.Location = new System.Drawing.Point(0, 24);
			this.m_ToolStrip.Name = "m_ToolStrip";
			this.m_ToolStrip.Size = new System.Drawing.Size(704, 39);
			this.m_ToolStrip.TabIndex = 1;
			this.m_ToolStrip.Text = "ToolStrip";
			
			// 
            // ToolStripButtonConnect
            // 
            this.m_ToolStripButtonConnect.AutoSize = false;
            this.m_ToolStripButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_ToolStripButtonConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonConnect.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.m_ToolStripButtonConnect.Name = "m_ToolStripButtonConnect";
            this.m_ToolStripButtonConnect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.m_ToolStripButtonConnect.Size = new System.Drawing.Size(36, 36);
            this.m_ToolStripButtonConnect.Text = "Connect/Disconnect";
            
            // 
            // ToolStripSeparatorConnectButton
            // 
            this.m_ToolStripSeparatorConnectButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 2);
            this.m_ToolStripSeparatorConnectButton.Name = "m_ToolStripSeparatorConnectButton";
            this.m_ToolStripSeparatorConnectButton.Size = new System.Drawing.Size(6, 36);
            
            // 
            // ToolStripButtonPing
            // 
			this.m_ToolStripButtonPing.AutoSize = false;
			this.m_ToolStripButtonPing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolStripButtonPing.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ToolStripButtonPing.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolStripButtonPing.Name = "m_ToolStripButtonPing";
			this.m_ToolStripButtonPing.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripButtonPing.Size = new System.Drawing.Size(36, 36);
			this.m_ToolStripButtonPing.ToolTipText = "Ping Channel";
			this.m_ToolStripButtonPing.Text = "Ping";
			
            // 
            // ToolStripButtonUpdate
            // 
			this.m_ToolStripButtonUpdate.AutoSize = false;
			this.m_ToolStripButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolStripButtonUpdate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ToolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolStripButtonUpdate.Name = "m_ToolStripButtonUpdate";
			this.m_ToolStripButtonUpdate.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripButtonUpdate.Size = new System.Drawing.Size(36, 36);
			this.m_ToolStripButtonUpdate.ToolTipText = "Update Node";
			this.m_ToolStripButtonUpdate.Text = "Update";
						
            // 
			// ToolStripSeparatorChannelFilter
            // 
			this.m_ToolStripSeparatorChannelFilter.Margin = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.m_ToolStripSeparatorChannelFilter.Name = "m_ToolStripSeparatorChannelFilter";
			this.m_ToolStripSeparatorChannelFilter.Size = new System.Drawing.Size(6, 36);
			
            // 
			// ToolStripChannelFilterLabel
			// 
			this.m_ToolStripChannelFilterLabel.AutoSize = false;
			this.m_ToolStripChannelFilterLabel.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
			this.m_ToolStripChannelFilterLabel.Name = "m_ToolStripChannelFilterLabel";
			this.m_ToolStripChannelFilterLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripChannelFilterLabel.Size = new System.Drawing.Size(74, 36);
			this.m_ToolStripChannelFilterLabel.Text = " Channel Filter:";
			
			// 
			// ToolStripComboBoxChannelFilter
			// 
			this.m_ToolStripComboBoxChannelFilter.AutoSize = false;
			this.m_ToolStripComboBoxChannelFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ToolStripComboBoxChannelFilter.Enabled = false;
			this.m_ToolStripComboBoxChannelFilter.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.m_ToolStripComboBoxChannelFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.m_ToolStripComboBoxChannelFilter.Margin = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.m_ToolStripComboBoxChannelFilter.MaxDropDownItems = 17;
			this.m_ToolStripComboBoxChannelFilter.Name = "m_ToolStripComboBoxChannelFilter";
			this.m_ToolStripComboBoxChannelFilter.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripComboBoxChannelFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_ToolStripComboBoxChannelFilter.Size = new System.Drawing.Size(120, 24);
			this.m_ToolStripComboBoxChannelFilter.ToolTipText = "Channel Filter Selection";
			
			// 
			// ToolStripButtonStop
			// 
			this.m_ToolStripButtonStop.AutoSize = false;
			this.m_ToolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolStripButtonStop.Enabled = false;
			this.m_ToolStripButtonStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ToolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolStripButtonStop.Name = "m_ToolStripButtonStop";
			this.m_ToolStripButtonStop.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripButtonStop.Size = new System.Drawing.Size(36, 36);
			this.m_ToolStripButtonStop.Text = "Stop \"All\" Ping";
			
			// 
			// ToolStripSeparatorNodeAddress
			// 
			this.m_ToolStripSeparatorNodeAddress.Margin = new System.Windows.Forms.Padding(0, 1, 0, 2);
			this.m_ToolStripSeparatorNodeAddress.Name = "m_ToolStripSeparatorNodeAddress";
			this.m_ToolStripSeparatorNodeAddress.Size = new System.Drawing.Size(6, 36);
			
            // 
			// ToolStripNodeAddressLabel
			// 
			this.m_ToolStripNodeAddressLabel.AutoSize = false;
			this.m_ToolStripNodeAddressLabel.Name = "m_ToolStripNodeAddressLabel";
			this.m_ToolStripNodeAddressLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripNodeAddressLabel.Size = new System.Drawing.Size(77, 36);
			this.m_ToolStripNodeAddressLabel.Text = " Node Address:";
			
            // 
			// ToolStripAddNodeButton
			// 
			this.m_ToolStripAddNodeButton.AutoSize = false;
			this.m_ToolStripAddNodeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolStripAddNodeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ToolStripAddNodeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolStripAddNodeButton.Margin = new System.Windows.Forms.Padding(126, 1, 0, 2);
			this.m_ToolStripAddNodeButton.Name = "m_ToolStripAddNodeButton";
			this.m_ToolStripAddNodeButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripAddNodeButton.Size = new System.Drawing.Size(36, 36);
			this.m_ToolStripAddNodeButton.Text = "Add Node";
		
            this.m_ToolStripRemoveNodeButton.AutoSize = false;
			this.m_ToolStripRemoveNodeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolStripRemoveNodeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ToolStripRemoveNodeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ToolStripRemoveNodeButton.Name = "m_ToolStripRemoveNodeButton";
            this.m_ToolStripRemoveNodeButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.m_ToolStripRemoveNodeButton.Size = new System.Drawing.Size(36, 36);
			this.m_ToolStripRemoveNodeButton.Text = "Remove Node";
			
            // 
			// MenuStripSeparatorAboutRenviLio
			// 
			this.m_ToolStripSeparatorAboutRenviLio.Name = "m_ToolStripSeparatorAboutRenviLio";
			this.m_ToolStripSeparatorAboutRenviLio.Size = new System.Drawing.Size(166, 6);
			
			// 
			// ToolStripSeparatorMessageWindow
			// 
			this.m_ToolStripSeparatorMessageWindow.Name = "m_ToolStripSeparatorMessageWindow";
			this.m_ToolStripSeparatorMessageWindow.Size = new System.Drawing.Size(171, 6);
			
            // 
			// Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(704, 499);
			
            this.Controls.Add(this.m_ToolStripNodeAddressMaskedTextBox);
			this.Controls.Add(this.m_ToolStrip);
			this.Controls.Add(this.m_StatusStrip);
			this.Controls.Add(this.m_MenuStrip);
			this.MainMenuStrip = this.m_MenuStrip;
			this.MinimumSize = new System.Drawing.Size(712, 526);
			this.Name = "FrmRenviLio";
			this.Text = "CalriRa Technologies Inc. - RenviLio";
			
			this.m_MenuStrip.ResumeLayout(false);
            this.m_MenuStrip.PerformLayout();
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.m_StatusStrip.ResumeLayout(false);
            this.m_StatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion
	
		private System.Windows.Forms.Timer m_OpenGLRefreshTimer;
		
		private System.Windows.Forms.MenuStrip m_MenuStrip;
		private System.Windows.Forms.ToolStrip m_ToolStrip;
		private System.Windows.Forms.StatusStrip m_StatusStrip;
		private System.Windows.Forms.ToolStripLabel m_ToolStripChannelFilterLabel;
		private System.Windows.Forms.MaskedTextBox m_ToolStripNodeAddressMaskedTextBox;
		
		private System.Windows.Forms.ToolStripMenuItem m_FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_ConnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DisconnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DownloadLogDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DebugWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_ExitToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripMenuItem m_OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_RearrangeNodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_RetainNodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DongleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_RadioRateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_NodeDiscoverySettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_NodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SetDateTimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_IndicatorCodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_CheckForUpdatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_AboutRenviLioToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_ScreenshotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_UploadScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_UsersGuideToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripButton m_ToolStripButtonConnect;
		private System.Windows.Forms.ToolStripButton m_ToolStripButtonPing;
		private System.Windows.Forms.ToolStripButton m_ToolStripButtonStop;
		private System.Windows.Forms.ToolStripButton m_ToolStripButtonUpdate;
		private System.Windows.Forms.ToolStripButton m_ToolStripAddNodeButton;
		private System.Windows.Forms.ToolStripButton m_ToolStripRemoveNodeButton;
		
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparatorChannelFilter;
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparatorConnectButton;
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparatorMessageWindow;
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparatorNodeAddress;
		private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparatorAboutRenviLio;
		
		private System.Windows.Forms.ToolStripComboBox m_ToolStripComboBoxChannelFilter;
		
		private System.Windows.Forms.ToolStripLabel m_ToolStripNodeAddressLabel;
		
		private System.Windows.Forms.ToolStripProgressBar m_ToolStripProgressBar;
		
		private System.Windows.Forms.ToolStripStatusLabel m_ToolStripStatusLabelInfo;
	}
}
