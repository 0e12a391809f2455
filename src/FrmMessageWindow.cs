/*
 * A Windows Forms log window that shows colored, prefixed message lines in a rich text box and
 * drops the oldest lines once 100 are reached. The constructor stores each new instance in a
 * static field, and the static WriteLine forwards to it, doing nothing when no window is stored.
 * WriteLineIntr moves calls made on other threads onto the UI thread, trims old lines, appends the
 * text, colors it by message type and scrolls to the end. Disposing the form clears the static
 * field through Free before the base form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenviLio
{
	public class FrmMessageWindow : System.Windows.Forms.Form
	{
		public enum messageType : ushort
		{
			/// <summary>
			/// WriteLineIntr maps each value to a text color, and FORMATTING also replaces the
			/// message with a separator line.
			/// </summary>
			DATA_RECEIVED, DEBUGGING, DEBUGGING_FAULT, EVENT_ACTION, EXCEPTION, FAULT, FORMATTING, INFO, NORMAL
		}// enum messageType
		
		/// <summary>
		/// Same signature as WriteLineIntr, so Invoke can call that method again on the UI thread.
		/// </summary>
		private delegate void UpdateMessageWindowFormRichTextBoxDelegate(string l_sMessage, string l_sSource, messageType l_MessageType);
		
		private RichTextBox FrmMessageWindowRichTextBox;
		
		private Font m_MsgWindFont;
		
		/// <summary>
		/// Holds the most recently constructed window; it stays null until a constructor finishes
		/// and is reset to null by Free.
		/// </summary>
		private static FrmMessageWindow m_HndMessageWindow;

		private int m_iFirstIndexof;
		
		private string m_sSelectedText;
		
		private System.ComponentModel.Container components;
		
		public FrmMessageWindow()
		{
			try
			{
				InitializeComponent();
				m_MsgWindFont = new Font("Calibri", 10, FontStyle.Regular);
				this.FrmMessageWindowRichTextBox.Font = m_MsgWindFont;
				this.FrmMessageWindowRichTextBox.Text = string.Empty;
				// Set only after setup succeeds, so a failing constructor leaves the previously
				// stored window in place.
				FrmMessageWindow.m_HndMessageWindow = this;
			}// try
			catch
			{
				// Releases the partly built form before the exception reaches the caller.
				base.Dispose(true);
				throw;
			}// catch
		}// Constructor

		/// <summary>
		/// Callers may log before any window exists; such messages are simply dropped.
		/// </summary>
		public static void WriteLine(string l_sMessage, string l_sSource, messageType l_MessageType)
		{
			if (FrmMessageWindow.m_HndMessageWindow != null)
			{
				FrmMessageWindow.m_HndMessageWindow.WriteLineIntr(l_sMessage, l_sSource, l_MessageType);
			}// if (FrmMessageWindow.m_HndMessageWindow != null)
		}// WriteLine()

		private void Free()
		{
			FrmMessageWindow.m_HndMessageWindow = null;
			
			if (this.FrmMessageWindowRichTextBox != null)
			{
				this.FrmMessageWindowRichTextBox.Dispose();
			}// if (this.FrmMessageWindowRichTextBox != null)
			if (this.components != null)
			{
				this.components.Dispose();
			}// if (this.components != null)
		}//Free()

		private void WriteLineIntr(string l_sMessage, string l_sSource, messageType l_MessageType)
		{
			// Invoke blocks the calling thread until the UI thread has run the repeated call,
			// which then takes the else branch.
			if (this.FrmMessageWindowRichTextBox.InvokeRequired)
			{
				object[] l_aoArgs = new object[3];
				l_aoArgs[0] = l_sMessage;
				l_aoArgs[1] = l_sSource;
				l_aoArgs[2] = l_MessageType;
				this.Invoke(new FrmMessageWindow.UpdateMessageWindowFormRichTextBoxDelegate(this.WriteLineIntr), l_aoArgs);
			}
			else
			{
				try
				{
					// Each pass removes the first line, including its newline, until fewer than
					// 100 lines remain; with exactly 100 lines one pass runs and 99 are left
					// before the new message is added.
					while (this.FrmMessageWindowRichTextBox.Lines.Length >= 100)
					{
						// Mono keeps the next SelectionLength at 0 after a deletion unless the
						// selection is emptied first, and the loop never ended there.
						this.FrmMessageWindowRichTextBox.SelectionLength = 0;
						this.FrmMessageWindowRichTextBox.SelectionStart = 0;
						// IndexOf gives the offset of the first newline, and adding 1 makes the
						// selection include the newline itself.
						this.FrmMessageWindowRichTextBox.SelectionLength = this.FrmMessageWindowRichTextBox.Text.IndexOf("\n", 0) + 1;
						this.FrmMessageWindowRichTextBox.SelectedText = string.Empty;
					}// while (this.FrmMessageWindowRichTextBox.Lines.Length >= 100)
					// For FORMATTING the caller's message text is ignored.
					if (l_MessageType == FrmMessageWindow.messageType.FORMATTING)
					{
						object[] l_aoArgs = new object[0];
						l_sMessage = String.Format("\n----------------------------------------------------------------------------------------------------------------------------------------------------------", l_aoArgs);
					}// if (l_MessageType == FrmMessageWindow.MessageType.FORMATTING)
					else
					{
						// Only the first entry skips the leading newline, so the box does not
						// begin with an empty line.
						if (this.FrmMessageWindowRichTextBox.Text.Length == 0)
						{
							l_sMessage = String.Format("->{0}", l_sMessage);
						}
						else
						{
							l_sMessage = String.Format("\n->{0}", l_sMessage);
						}
					}// else
					// Taken before appending, so the following Select covers exactly the new text
					// and its prefix; with 20 existing characters and "\n->ok" (5 characters) it
					// selects offsets 20 to 24.
					int l_iFirstIndexof = this.FrmMessageWindowRichTextBox.Text.Length;
					this.FrmMessageWindowRichTextBox.AppendText(l_sMessage);
					this.FrmMessageWindowRichTextBox.Select(l_iFirstIndexof, l_sMessage.Length);
					// A value outside the listed cases leaves the color of the new text unchanged.
					if ((ushort)(l_MessageType) == (ushort)FrmMessageWindow.messageType.DATA_RECEIVED)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Green;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// if ((ushort)(l_MessageType) == (ushort)FrmMessageWindow.MessageType.DATA_RECEIVED)
					else if (l_MessageType == FrmMessageWindow.messageType.DEBUGGING)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Cyan;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.DEBUGGING)
					else if (l_MessageType == FrmMessageWindow.messageType.DEBUGGING_FAULT)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Magenta;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.DEBUGGING_FAULT)
					else if (l_MessageType == FrmMessageWindow.messageType.EVENT_ACTION)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Blue;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.EVENT_ACTION)
					else if (l_MessageType == FrmMessageWindow.messageType.EXCEPTION)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.DarkGoldenrod;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.EXCEPTION)
					else if (l_MessageType == FrmMessageWindow.messageType.FAULT)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Red;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.FAULT)
					else if (l_MessageType == FrmMessageWindow.messageType.FORMATTING)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Black;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.FORMATTING)
					else if (l_MessageType == FrmMessageWindow.messageType.INFO)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.Gray;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.INFO)
					else if (l_MessageType == FrmMessageWindow.messageType.NORMAL)
					{
						System.Drawing.Color l_ddlColor = System.Drawing.Color.White;
						this.FrmMessageWindowRichTextBox.SelectionColor = l_ddlColor;
					}// else if (l_MessageType == FrmMessageWindow.MessageType.NORMAL)
					// Collapses the selection near the end of the text so that later appends are
					// not colored and ScrollToCaret shows the newest entry.
					this.FrmMessageWindowRichTextBox.Select((this.FrmMessageWindowRichTextBox.Text.Length - 1), 0);
					this.FrmMessageWindowRichTextBox.ScrollToCaret();
				}// try
				catch (Exception ex)
				{
					// Errors are written to the console and not passed on to the caller.
					System.Console.WriteLine(String.Format("Exception - WriteLineIntr() - {0}", ex.Message));
				}// catch (Exception ex)
			}// else
		
		}// WriteLineIntr()

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.FrmMessageWindowRichTextBox = new RichTextBox();
			this.SuspendLayout();
			this.FrmMessageWindowRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FrmMessageWindowRichTextBox.Location = new System.Drawing.Point(12, 12);
			this.FrmMessageWindowRichTextBox.Name = "FrmMessageWindowRichTextBox";
			this.FrmMessageWindowRichTextBox.Size = new System.Drawing.Size(668, 154);
			this.FrmMessageWindowRichTextBox.TabIndex = 0;
			this.FrmMessageWindowRichTextBox.Text = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 178);
			this.Controls.Add(this.FrmMessageWindowRichTextBox);
			this.MaximumSize = new System.Drawing.Size(700, 205);
			this.MinimumSize = new System.Drawing.Size(700, 205);
			this.Name = "FrmMessageWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "RenviLio Message Window";
			this.ResumeLayout(false);
		}// InitializeComponent()
		#endregion Windows Form Designer generated code
		
		/// <summary>
		/// When disposing, Free runs first, and the finally still disposes the base form if Free
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				try
				{
					Free();
				}// try
				finally
				{
					base.Dispose(true);
				}// finally
			}// if (disposing == true)
			else
			{
				base.Dispose(false);
			}// else
		}// Dispose()
	}// class FrmMessageWindow
}// namespace RenviLio
