/*
 * Prints a measurement protocol and drives the form's menus. printDoc_PrintPage counts pages in
 * PrintPageCounter: page 1 captures the IMP group and the summary tab as bitmaps, and page 2
 * captures the four charts, using NewBitmap, DrawToBitmapWithChildren and DrawImageAtResolution to
 * even out Windows and Mono. The recent-files menu is rebuilt from registry values File0, File1
 * and so on under RegString, and SaveRecentFiles moves a name to the top. The mode items and
 * OrganizeControls choose which of three group boxes shows, while ShowIMPInfoItemFkt places the
 * groups and resizes the form from the Was* flags it records. Other handlers send short command
 * strings through Com or read and write shake ranges in EEPROM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using Microsoft.Win32;
using ZedGraph;

namespace IMPServer
{
	public partial class IMPServerForm : System.Windows.Forms.Form
	{
		#region UpdatePrinting
		// libgdiplus (Mono) gives a new bitmap 0 dpi, which SetResolution below refuses; Windows gives the screen's.
		static Bitmap NewBitmap(int width, int height)
		{
			Bitmap bitmap = new Bitmap(width, height);
			if (bitmap.HorizontalResolution <= 0) bitmap.SetResolution(96, 96);
			return bitmap;
		}

		// Windows draws a bitmap at its resolution, this size in 1/100 inch; libgdiplus ignores the resolution.
		static void DrawImageAtResolution(Graphics graphics, Bitmap bitmap, Point point)
		{
			graphics.DrawImage(bitmap, point.X, point.Y, bitmap.Width * 100f / bitmap.HorizontalResolution, bitmap.Height * 100f / bitmap.VerticalResolution);
		}

		// Mono's DrawToBitmap paints the control alone, without its child controls; they are drawn in after it.
		static void DrawToBitmapWithChildren(Control control, Bitmap bitmap, Rectangle bounds)
		{
			control.DrawToBitmap(bitmap, bounds);
			// On Windows DrawToBitmap already includes the children, so the method ends here and
			// no second pass is drawn over them.
			if (Type.GetType("Mono.Runtime") == null) return;
			using (Graphics g = Graphics.FromImage(bitmap))
				for (int i = control.Controls.Count - 1; i >= 0; i--)
				{
					// Controls are walked from the last index to the first. Index 0 is the front
					// of the WinForms z-order, so front controls are painted last and end up on
					// top, as on screen.
					Control child = control.Controls[i];
					// Hidden children are left out, and so are zero-sized ones, because a Bitmap
					// cannot be created with a zero width or height.
					if (!child.Visible || child.Width <= 0 || child.Height <= 0) continue;
					using (Bitmap part = NewBitmap(child.Width, child.Height))
					{
						// The recursion captures each child together with its own children into a
						// bitmap of its size. That bitmap is then placed at the child's Left/Top
						// inside the parent's bitmap.
						DrawToBitmapWithChildren(child, part, new Rectangle(0, 0, child.Width, child.Height));
						g.DrawImage(part, child.Left, child.Top, child.Width, child.Height);
					}
				}
		}

		/// <summary>Das Messprotokoll wird gedruckt.</summary>
		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Mono disables this form while a modal dialog such as the preview is open, and the IMP menu then
			// reads as disabled, which would hide the IMP panel below; so the form is enabled while a page is made.
			bool formEnabled = Enabled;
			Enabled = true;
			// The form is switched to evaluation layout before any capture, so the pages show the
			// evaluation group. The mode is not switched back after printing.
			Config_Eval_Mode = EvaluationMode;
			OrganizeControls(Config_Eval_Mode);

			Rectangle sourceRectangle;
            Bitmap GraphicBitmap;
            bool loadButtonWasVisible;
            bool progressBarWasVisible;
            Color IMPGroupBackColor, textBoxIMPSerialNumberColor, textBoxIMPBootstrapVersionColor, textBoxIMPApplicationVersionColor, textBoxIMPCalibrationMarkColor, textBoxIMPDateColor, textBoxIMPTimeColor;
            Color tabPage1BackColor, textBoxNotes2Color, textBoxTesterConfigColor;

			// The same bounds are passed to every DrawToBitmap call on both pages.
			sourceRectangle = new Rectangle(0, 0, 1150, 1169);
			// PrintPageCounter persists between PrintPage calls. The first call of a job raises it
			// to 1 and the second to 2, which falls into the default branch.
			PrintPageCounter++;

            switch (PrintPageCounter) 
		    {
			    case 1:
				    // Mono's PostScript page lays text out 1.39 times too large; its preview is right. PageScale is
				    // ignored there, so the title alone is scaled.
				    if (Type.GetType("Mono.Runtime") != null && !printDoc.PrintController.IsPreview)
					    e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
				    // Coordinates on the page are in the printer's default unit of 1/100 inch, so
				    // the title starts 1.7 inches from the left edge.
				    e.Graphics.DrawString("Measurement protocol", new Font("Arial", 30, FontStyle.Bold), Brushes.Black, 170, 80);
				    e.Graphics.ResetTransform();

				    // Each background is saved and then set to white for the capture so that the
				    // paper shows no window colours. The saved colours are put back right after
				    // DrawToBitmapWithChildren.
				    IMPGroupBackColor = GroupIMP.BackColor;
				    textBoxIMPSerialNumberColor = textBoxIMPSerialNumber.BackColor;			    
				    textBoxIMPBootstrapVersionColor = textBoxIMPBootstrapVersion.BackColor;
                    textBoxIMPApplicationVersionColor = textBoxIMPApplicationVersion.BackColor;
                    textBoxIMPCalibrationMarkColor = textBoxIMPCalibrationMark.BackColor;
				    textBoxIMPDateColor = textBoxIMPDate.BackColor;
				    textBoxIMPTimeColor = textBoxIMPTime.BackColor;

				    GroupIMP.BackColor = Color.White;
				    textBoxIMPSerialNumber.BackColor = Color.White;			    
				    textBoxIMPBootstrapVersion.BackColor = Color.White;
                    textBoxIMPApplicationVersion.BackColor = Color.White;
                    textBoxIMPCalibrationMark.BackColor = Color.White;
				    textBoxIMPDate.BackColor = Color.White;
				    textBoxIMPTime.BackColor = Color.White;

                    GraphicBitmap = NewBitmap(GroupIMP.Width, GroupIMP.Height);

			        // Raising the resolution shrinks the printed size. A 96 dpi bitmap becomes
			        // about 130 dpi, so a 1000 px wide group is drawn 1000*100/130 ≈ 769
			        // hundredths of an inch wide.
			        GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 130.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 130.0 / 96.0));

				    DrawToBitmapWithChildren(GroupIMP, GraphicBitmap, sourceRectangle);
				    // The IMP group goes below the title, 0.4 inch from the left and 1.7 inches
				    // down.
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(40, 170));

				    GroupIMP.BackColor = IMPGroupBackColor;
				    textBoxIMPSerialNumber.BackColor = textBoxIMPSerialNumberColor;			    
				    textBoxIMPBootstrapVersion.BackColor = textBoxIMPBootstrapVersionColor;
                    textBoxIMPApplicationVersion.BackColor = textBoxIMPApplicationVersionColor;
                    textBoxIMPCalibrationMark.BackColor = textBoxIMPCalibrationMarkColor;
				    textBoxIMPDate.BackColor = textBoxIMPDateColor;
				    textBoxIMPTime.BackColor = textBoxIMPTimeColor;

				    
				    // A control on a tab page that is not shown reads as not Visible, so the summary's tab is selected
				    // while it is captured, and the user's tab comes back after it.
				    TabPage selectedTab = tabControl1.SelectedTab;
				    tabControl1.SelectedTab = tabPage1;
				    // The load button and progress bar are hidden only for the capture, and each
				    // is shown again afterwards only if it was visible before.
				    loadButtonWasVisible = buttonLoadMeasureData.Visible;
				    progressBarWasVisible = progressBarLoadMeasureData.Visible;
				    buttonLoadMeasureData.Hide();
				    progressBarLoadMeasureData.Hide();
				    // labelSign is visible only while the tab is captured, so it appears on paper
				    // but not on screen.
				    labelSign.Show();

				    tabPage1BackColor = tabPage1.BackColor;
				    textBoxNotes2Color = textBoxNotes2.BackColor;
				    textBoxTesterConfigColor = textBoxTesterConfig.BackColor;
				    tabPage1.BackColor = Color.White;
				    textBoxNotes2.BackColor = Color.White;
				    textBoxTesterConfig.BackColor = Color.White;

                    // The summary tab is scaled by the same 130/96 factor and placed at 3 inches
                    // down, under the IMP group.
                    GraphicBitmap = NewBitmap(tabPage1.Width, tabPage1.Height);

			        GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 130.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 130.0 / 96.0));

				    DrawToBitmapWithChildren(tabPage1, GraphicBitmap, sourceRectangle);
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(25, 300));

				    tabPage1.BackColor = tabPage1BackColor;
				    textBoxNotes2.BackColor = textBoxNotes2Color;
				    textBoxTesterConfig.BackColor = textBoxTesterConfigColor;
				    labelSign.Hide();

				    if(loadButtonWasVisible) buttonLoadMeasureData.Show();
				    if(progressBarWasVisible) progressBarLoadMeasureData.Show();
				    // The user's tab is restored only after the capture. Selecting it earlier
				    // would make the summary's controls read as not Visible again.
				    tabControl1.SelectedTab = selectedTab;

				    // A second page with the charts is requested only when the options dialog asks
				    // for a protocol with details. Otherwise the job ends after page 1, and the
				    // counter is reset so that the next job starts at page 1 again.
				    if (dlgOptions.checkBoxPrintProtocolwithDetails.Checked)
				    {
					    // With HasMorePages set, the print system calls this handler again, and
					    // the counter then reaches 2 and takes the default branch.
					    e.HasMorePages = true;
				    }
				    else
				    {
					    PrintPageCounter = 0;
				    }
				    break;
				
			    default:
				    // This is the last page, so the counter goes back to 0 for the next job.
				    e.HasMorePages = false;
				    PrintPageCounter = 0;

                    GraphicBitmap = NewBitmap(zg1.Width, zg1.Height);

            		// The charts use a factor of 120/96 rather than 130/96. A 1000 px wide chart
            		// at 120 dpi prints 1000*100/120 ≈ 833 hundredths of an inch wide.
            		GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 120.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 120.0 / 96.0));

				    // zg1 is placed full width near the top. zg2 and zg3 sit side by side at 7
				    // inches down, and zg4 goes under zg3.
				    zg1.DrawToBitmap(GraphicBitmap, sourceRectangle);
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(30, 200));

                    GraphicBitmap = NewBitmap(zg2.Width, zg2.Height);

            		GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 120.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 120.0 / 96.0));

				    zg2.DrawToBitmap(GraphicBitmap, sourceRectangle);
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(30, 700));

                    GraphicBitmap = NewBitmap(zg3.Width, zg3.Height);

            		GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 120.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 120.0 / 96.0));

				    zg3.DrawToBitmap(GraphicBitmap, sourceRectangle);
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(389, 700));

                    GraphicBitmap = NewBitmap(zg4.Width, zg4.Height);

            		GraphicBitmap.SetResolution((float)(GraphicBitmap.HorizontalResolution * 120.0 / 96.0), (float)(GraphicBitmap.VerticalResolution * 120.0 / 96.0));

				    zg4.DrawToBitmap(GraphicBitmap, sourceRectangle);
				    DrawImageAtResolution(e.Graphics, GraphicBitmap, new Point(389, 883));

				    break;
		    }

			// The form's previous Enabled state is restored, so a modal preview keeps the form
			// disabled as Mono expects.
			Enabled = formEnabled;
			return;
		}
		#endregion 

		private void RecentFilesMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// The submenu is rebuilt from the registry each time it opens, so changes made by
			// SaveRecentFiles show up on the next opening.
			LoadRecentFiles();
		}
		/// <summary>
		/// Returns an array of MaxRecentFileCount names that is padded with empty strings, and
		/// rebuilds the submenu from it along the way.
		/// </summary>
		private string[] LoadRecentFiles()
		{
			RecentFilesMenuItem.DropDown.Items.Clear();
			string File_x;
			string[] Files=new string[MaxRecentFileCount];
			int i;
			for(i = 0; i < MaxRecentFileCount; i++)
			{
				Files[i]="";
			}

			// If the key does not exist, nothing has been saved yet, and the all-empty array and
			// empty menu are returned.
			RegistryKey RKey = Registry.CurrentUser.OpenSubKey(RegString);
			if(RKey == null) return Files;
			for(i = 0; i < MaxRecentFileCount; i++)
			{
				File_x="File" + i.ToString();
				// Reading stops at the first missing or empty value, so entries after a gap are
				// neither loaded nor shown.
				if(RKey.GetValue(File_x) == null) break;
				Files[i]=(string)RKey.GetValue(File_x);
				if(Files[i] == "") break;
			
				// A separator goes before entries 3, 6 and so on. With seven files, for example,
				// the menu shows groups 1–3, 4–6 and 7.
				if(i % 3 == 0 && i != 0)
				{
					System.Windows.Forms.ToolStripSeparator ToolStripSeparator = new ToolStripSeparator();
					RecentFilesMenuItem.DropDown.Items.Add(ToolStripSeparator);
				}
			    System.Windows.Forms.ToolStripMenuItem menuFileOpenXItem2 = new ToolStripMenuItem();

                menuFileOpenXItem2.Name = File_x;
                // The leading "&" makes the number the item's access key. For example, slot 0
                // shows as "1   name" with 1 underlined.
                menuFileOpenXItem2.Text = "&" + (i + 1).ToString() + "   " + Files[i];
                // Both Name ("File" + index) and Tag hold the registry slot of the entry.
                menuFileOpenXItem2.Tag = i;
                menuFileOpenXItem2.Click += new System.EventHandler(this.OpenRecentFileX_Click);
                menuFileOpenXItem2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RemoveRecentFileX_Click);
			    RecentFilesMenuItem.DropDown.Items.Add(menuFileOpenXItem2);
            }

			return Files;
		}
		private void SaveRecentFiles(string Dateiname)
		{
			int i, j;
			int i_Dateiname=-1;
			string File_x;
			// The list is reloaded from the registry first, so the update starts from what is
			// stored and not from the current menu.
			string[] Files = LoadRecentFiles();

			//Wenn Dateiname schon in Liste vorkommt dann den alten Eintrag loeschen
			for(i=0; i < MaxRecentFileCount; i++)
			{
				if(Files[i] == Dateiname)
				{
					i_Dateiname=i;
					break;
				}
			}
			// i reaches MaxRecentFileCount only when the name was not found, and then nothing is removed. Otherwise
			// later entries move up one place to close the gap.
			if(i < MaxRecentFileCount)
			{
				for(j=i+1; j < MaxRecentFileCount; j++)
				{
					Files[j-1]=Files[j];
				}
				Files[j-1]="";
			}

			// Entries 0 to 7 move down one place into 1 to 8, which frees slot 0. Whatever was in
			// slot 8 is overwritten.
			for(i=7; i >= 0; i--)
			{
				Files[i+1]=Files[i];
			}
			Files[0]=Dateiname;

			// CreateSubKey opens the key, or creates it on the first save. Every slot is written,
			// including empty ones, so stale names in later slots are cleared.
			RegistryKey RKey = Registry.CurrentUser.CreateSubKey(RegString);
			RecentFilesMenuItem.DropDown.Items.Clear();
			for(i=0; i < MaxRecentFileCount; i++)
			{
				File_x="File" + i.ToString();
				RKey.SetValue(File_x, Files[i]);

				// Only non-empty slots get a menu item, with a separator before every third one as
				// in LoadRecentFiles. The text here has no "&" access key.
				if(Files[i] != "")
				{
					if(i % 3 == 0 && i != 0)
					{
						System.Windows.Forms.ToolStripSeparator ToolStripSeparator = new ToolStripSeparator();
						RecentFilesMenuItem.DropDown.Items.Add(ToolStripSeparator);
					}

					System.Windows.Forms.ToolStripMenuItem menuFileOpenXItem2 = new ToolStripMenuItem();
	                menuFileOpenXItem2.Name = File_x;
	                menuFileOpenXItem2.Text = (i + 1).ToString() + "   " + Files[i];
	                menuFileOpenXItem2.Tag = i;
	                menuFileOpenXItem2.Click += new System.EventHandler(this.OpenRecentFileX_Click);
					menuFileOpenXItem2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RemoveRecentFileX_Click);
					RecentFilesMenuItem.DropDown.Items.Add(menuFileOpenXItem2);
				}
			}
		}
		private void IMPMainmenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// Verbindung steht bereits, sonst waere das Menu diabled
			InitializeIMPMenuItem.Enabled = true;
			EvaluateIMPMenuItem.Enabled = true;
			realtimeViewMenuItem.Enabled = true;
			switch(Config_Eval_Mode) 
			{
				case RealtimeViewMode:
					realtimeViewMenuItem.Checked = true;
					InitializeIMPMenuItem.Checked = false;
					EvaluateIMPMenuItem.Checked = false;
					break;

				case ConfigurationMode:
					InitializeIMPMenuItem.Checked = true;
					EvaluateIMPMenuItem.Checked = false;
					realtimeViewMenuItem.Checked = false;
					break;
				
				default:
					EvaluateIMPMenuItem.Checked = true;
					InitializeIMPMenuItem.Checked = false;
					realtimeViewMenuItem.Checked = false;
					break;
			}

			// "ROB" is sent to the IMP every time the menu opens, and the sounds checkmark is then
			// set from EnableIMPSounds.
			Com.SendMessage("ROB");
			TurnOnIMPSoundsMenuItem.Checked = EnableIMPSounds;
		}		
		private void InitializeIMPMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each mode item stores the mode in the field and then lays out the form through
			// OrganizeControls.
			Config_Eval_Mode = ConfigurationMode;
			OrganizeControls(Config_Eval_Mode);
		}
		private void EvaluateIMPMenuItem_Click(object sender, System.EventArgs e)
		{
			Config_Eval_Mode = EvaluationMode;
			OrganizeControls(Config_Eval_Mode);
		}
		private void RealtimeViewIMPMenuItem_Click(object sender, System.EventArgs e)
		{
			Config_Eval_Mode = RealtimeViewMode;
			OrganizeControls(Config_Eval_Mode);

			// The realtime view takes its start time from the moment this mode is chosen.
			ProgramStartTime = System.DateTime.Now;

			// The anchor is set to Top|Left while the box is moved so that the new Location is
			// taken as given. Bottom|Right then makes it follow zg5's lower right corner on
			// resize. It sits 150 px left of zg5's right edge and 60 px above its bottom.
			groupBoxDisplaySize.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			groupBoxDisplaySize.Location = new System.Drawing.Point(zg5.Location.X + zg5.Width - 150, zg5.Location.Y + zg5.Height - 60);
			groupBoxDisplaySize.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			zg5Reset();
			// The averaging count is read from the options dialog once, when the mode starts. The
			// chart title names it only when more than one item is averaged.
			tmpNumberOfItemsToAverage = (int)dlgOptions.NumericUpDownAverage.Value;
			if (tmpNumberOfItemsToAverage == 1)
				zg5.GraphPane.Title.Text = "Temperature / Humidity              ";
			else zg5.GraphPane.Title.Text = "Temperature / Humidity " + "( Averaged of " + tmpNumberOfItemsToAverage + " items )";
		}

		/// <summary>Die Realzeit des IMP's wird angzeigt im Realzeit-Modus.</summary>
		private void TimeIMPMenuItem_Click(object sender, EventArgs e)
		{
			IsRRCwithMenu = true;
			Com.SendMessage(ReadRealtimeClock);
		}

		/// <summary>
		/// The parameter hides the field of the same name, so callers set the field themselves
		/// before passing it in.
		/// </summary>
		public void OrganizeControls(int Config_Eval_Mode)
		{
			// The layout is placed first, and then exactly one of the three mode groups is shown.
			// Any value that is neither realtime nor configuration shows the evaluation group.
			ShowIMPInfoItemFkt();
			switch(Config_Eval_Mode) 
			{
				case RealtimeViewMode:
					groupBoxEvaluate.Hide();
					groupBoxConfigure.Hide();
					groupBoxRealtimeView.Show();
					break;
			
				case ConfigurationMode:
					groupBoxEvaluate.Hide();
					groupBoxRealtimeView.Hide();
					groupBoxConfigure.Show();
					break;
				
				default:
					groupBoxConfigure.Hide();
					groupBoxRealtimeView.Hide();
					groupBoxEvaluate.Show();
					break;
			}
		}

		private void ShowIMPInfoItem_Click(object sender, EventArgs e)
		{
			// The checkmark is toggled first. ShowIMPInfoItemFkt then reads it and may clear it
			// again when the IMP menu is disabled.
			ShowIMPInfoItem.Checked =! ShowIMPInfoItem.Checked;
			ShowIMPInfoItemFkt();
		}

		private void ShowIMPInfoItemFkt()
		{
		    // The groups are anchored Top|Left while Height changes so that they do not move or
		    // stretch with the form. Their own anchors are restored at the end.
		    AnchorStyles groupBoxConfigureAnchor = groupBoxConfigure.Anchor;
		    AnchorStyles groupBoxEvaluateAnchor = groupBoxEvaluate.Anchor;
		    AnchorStyles groupBoxRealtimeViewAnchor = groupBoxRealtimeView.Anchor;
			// The IMP panel is shown only when it is both requested and the IMP menu is enabled.
			// In any other case the checkmark is cleared to match the hidden panel.
			if(this.ShowIMPInfoItem.Checked && IMPMainmenuItem.Enabled)
			{
				ShowIMPInfoItem.Checked = true;
				GroupIMP.Visible = true;

				groupBoxConfigure.Anchor = groupBoxEvaluate.Anchor = 
					groupBoxRealtimeView.Anchor = AnchorStyles.Top | AnchorStyles.Left;

				if(AdvancedViewSettingsMenuItem.Checked)
				{
					groupBoxDevelopment.Visible = true;
					// The development group takes the top 100 px, so the IMP panel moves from y 45
					// to 145. The mode groups sit 140 px below the IMP panel, at 285 or 185.
					GroupIMP.Location = new System.Drawing.Point(25, 145);
					groupBoxConfigure.Location = groupBoxEvaluate.Location = groupBoxRealtimeView.Location = new System.Drawing.Point(25, 285);
					// MinimumSize is lowered before each height change so that the old minimum
					// does not block the change, and it is raised again afterwards.
					MinimumSize = new System.Drawing.Size(1000, 600);
					// The height changes only when the state differs from the recorded one. For
					// example, turning the development group on adds 100 px once, and repeated
					// calls add nothing more.
					if(!WasDeveloperGroup)	this.Height += 100;
					MinimumSize = new System.Drawing.Size(1000, 840);
				}
				else
				{
					groupBoxDevelopment.Visible = false;                    
					GroupIMP.Location = new System.Drawing.Point(25, 45);
					groupBoxConfigure.Location = groupBoxEvaluate.Location = groupBoxRealtimeView.Location = new System.Drawing.Point(25, 185);
					if(WasDeveloperGroup) this.Height -= 100;
				}
				MinimumSize = new System.Drawing.Size(1000, 600);
				if(!WasIMPGroup)this.Height += 140;
				// Whenever the IMP panel shows, the final minimum is 1000×740. The 1000×840 set
				// above is replaced here.
				MinimumSize = new System.Drawing.Size(1000, 740);
			}
			else
			{
				ShowIMPInfoItem.Checked = false;
				GroupIMP.Visible = false;

				groupBoxConfigure.Anchor = groupBoxEvaluate.Anchor = 
				groupBoxRealtimeView.Anchor = AnchorStyles.Top | AnchorStyles.Left;

				if(AdvancedViewSettingsMenuItem.Checked)
				{
					groupBoxDevelopment.Visible = true;
					// With the IMP panel hidden, the mode groups move up to where the panel was: y
					// 145 below the development group, or y 45 without it.
					groupBoxConfigure.Location = groupBoxEvaluate.Location = groupBoxRealtimeView.Location = new System.Drawing.Point(25, 145);
					MinimumSize = new System.Drawing.Size(1000, 600);
					if(!WasDeveloperGroup)this.Height += 100;
					MinimumSize = new System.Drawing.Size(1000, 700);
				}
				else
				{
					groupBoxDevelopment.Visible = false;                    
					groupBoxConfigure.Location = groupBoxEvaluate.Location = groupBoxRealtimeView.Location = new System.Drawing.Point(25, 45);
					if(WasDeveloperGroup) this.Height -= 100;
				}
				MinimumSize = new System.Drawing.Size(1000, 600);
				// Hiding a previously shown IMP panel gives back its 140 px, and the minimum ends
				// at 1000×600 in this branch.
				if(WasIMPGroup) this.Height -= 140;
				MinimumSize = new System.Drawing.Size(1000, 600);
			}

			// If the steps above leave the form shorter than its final minimum, it is raised to
			// that minimum.
			if(Height < MinimumSize.Height)	Height = MinimumSize.Height;

			groupBoxConfigure.Anchor = groupBoxConfigureAnchor;
			groupBoxEvaluate.Anchor = groupBoxEvaluateAnchor;
			groupBoxRealtimeView.Anchor = groupBoxRealtimeViewAnchor;

			// On the first call the form is set to 600 px high and the Was* flags are not
			// recorded. The next call therefore still compares against their initial values.
			if(IsFirstHigh)
			{
				IsFirstHigh = false;
				this.Height = 600;
			}
			else
			{
				WasDeveloperGroup = AdvancedViewSettingsMenuItem.Checked;
				WasIMPGroup = ShowIMPInfoItem.Checked;
			}
		}

		private void TurnIMPSoundsOnItem_Click(object sender, System.EventArgs e)
		{
			// The checkmark and EnableIMPSounds are flipped together, and the IMP is sent "SOB1"
			// or "SOB0" to match.
			EnableIMPSounds = TurnOnIMPSoundsMenuItem.Checked = !TurnOnIMPSoundsMenuItem.Checked;
			if(EnableIMPSounds) Com.SendMessage("SOB1"); else Com.SendMessage("SOB0");
		}

		private void AdvancedViewSettingsMainmenuItem_Click(object sender, System.EventArgs e)
		{
			// The checkmark still shows the old state here. Checked means advanced view is being
			// turned off, which makes the serial number and calibration mark read-only again and
			// hides the extra labels.
			if(AdvancedViewSettingsMenuItem.Checked)
			{
				textBoxIMPSerialNumber.ReadOnly = true;
				textBoxIMPSerialNumber.BackColor = System.Drawing.Color.FromArgb((((int)(((byte)(212)))))
					, (((int)(((byte)(208)))))
					, (((int)(((byte)(200)))))); 
				textBoxIMPCalibrationMark.ReadOnly = true;
				textBoxIMPCalibrationMark.BackColor = System.Drawing.Color.FromArgb((((int)(((byte)(212)))))
					, (((int)(((byte)(208)))))
					, (((int)(((byte)(200)))))); 
				labelItems.Hide();
				labelShakeStuetzstellen.Hide();
				labelOffset.Hide();
				labelShakeOffset.Hide();
			}
			else
			{
				// The password dialog is shown only until it has once returned OK. Cancelling
				// returns before anything is toggled.
				if (!DeveloperPassword)
				{
					if (dlgPassword.ShowDialog(this) != DialogResult.OK) return;
					DeveloperPassword = true;
				}
				textBoxIMPSerialNumber.ReadOnly = false;
				textBoxIMPSerialNumber.BackColor = System.Drawing.Color.White; 
				textBoxIMPCalibrationMark.ReadOnly = false;
				textBoxIMPCalibrationMark.BackColor = System.Drawing.Color.White; 
				labelItems.Show();
				labelShakeStuetzstellen.Show();
				labelOffset.Show();
				labelShakeOffset.Show();
			}
			// The checkmark flips only after the controls have been changed, and the layout is
			// then redone for the new state.
			AdvancedViewSettingsMenuItem.Checked =! AdvancedViewSettingsMenuItem.Checked;
			ShowIMPInfoItemFkt();
		}

		private void AdvancedViewSettingsMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// The item's text follows its Checked state, which this handler only reads.
			if(COMPortMenuItem.Checked) COMPortMenuItem.Text = "Close COM-Port";
			else COMPortMenuItem.Text = "Open COM-Port";
		
			// Every developer item and separator in the menu is shown only after DeveloperPassword
			// has been set, either by the dialog or by DevModShortItem_Click.
			if(DeveloperPassword)
			{
				unimportantFunctionsToolStripMenuItem.Visible = true;
				COMPortMenuItem.Visible = true;
				CalibrationFrequenzItem.Visible = true;
				CalibrationTempItem.Visible = true;
				TemperatureAnalysisItem.Visible = true;
				resetTemperatureMemoryItem.Visible = true;
				measureAccuVoltageItem.Visible = true;
				getAccuVoltageToolStripMenuItem.Visible = true;
                showRealtimeAccuInTempChartItem.Visible = true;
                showRealtimeAccInTempChartItem.Visible = true;
				setTemperatureCalibrationDateItem.Visible = true;
				setShakeCalibrationDateItem.Visible = true;
				toolStripSeparator9.Visible = true;
				PrepareFlashFirmwareItem.Visible = true;
				toolStripSeparator3.Visible = true;
				toolStripSeparator7.Visible = true;
				toolStripSeparator8.Visible = true;
				setFrequenceMeasureRangeItem.Visible = true;
				getFrequenceMeasureRangeItem.Visible = true;
				setAccellerationSolutionItem.Visible = true;
				getAccellerationSolutionItem.Visible = true;
				toolStripSeparator6.Visible = true;
                SetIMPHeaderItem.Visible = true;
				SetMeasurementHeaderItem.Visible = true;
				SetCommentItem.Visible = true;
				toolStripSeparator1.Visible = true;
				GetIMPHeaderMainmenuItem.Visible = true;
				GetMeasurementHeaderItem.Visible = true;
				GetCommentItem.Visible = true;
				toolStripSeparator2.Visible = true;
				StartTempMeasurementItem.Visible = true;
				StopTempMeasurementItem.Visible = true;
				GetTempMeasurementDataItem.Visible = true;
				toolStripSeparator4.Visible = true;
				StartShakeMeasurementItem.Visible = true;
				StopShakeMeasurementItem.Visible = true;
				GetShakerMeasurementDataItem.Visible = true;
				toolStripSeparator5.Visible = true;
				GetActualTempItem.Visible = true;
                setIMPIRDAModeToolStripMenuItem.Visible = true;
                transferIMPControllerEEPROMByteMenuItem.Visible = true;
			}
			else
			{
				unimportantFunctionsToolStripMenuItem.Visible = false;
				COMPortMenuItem.Visible = false;
				CalibrationFrequenzItem.Visible = false;
				CalibrationTempItem.Visible = false;
				TemperatureAnalysisItem.Visible = false;
				resetTemperatureMemoryItem.Visible = false;
				measureAccuVoltageItem.Visible = false;
				getAccuVoltageToolStripMenuItem.Visible = false;
                showRealtimeAccuInTempChartItem.Visible = false;
                showRealtimeAccInTempChartItem.Visible = false;
				setTemperatureCalibrationDateItem.Visible = false;
				setShakeCalibrationDateItem.Visible = false;
				toolStripSeparator9.Visible = false;
				PrepareFlashFirmwareItem.Visible = false;
				toolStripSeparator3.Visible = false;
				toolStripSeparator7.Visible = false;
				toolStripSeparator8.Visible = false;
				setFrequenceMeasureRangeItem.Visible = false;
				getFrequenceMeasureRangeItem.Visible = false;
				setAccellerationSolutionItem.Visible = false;
				getAccellerationSolutionItem.Visible = false;
				toolStripSeparator6.Visible = false;
                SetIMPHeaderItem.Visible = false;
				SetMeasurementHeaderItem.Visible = false;
				SetCommentItem.Visible = false;
				toolStripSeparator1.Visible = false;
				GetIMPHeaderMainmenuItem.Visible = false;
				GetMeasurementHeaderItem.Visible = false;
				GetCommentItem.Visible = false;
				toolStripSeparator2.Visible = false;
				StartTempMeasurementItem.Visible = false;
				StopTempMeasurementItem.Visible = false;
				GetTempMeasurementDataItem.Visible = false;
				toolStripSeparator4.Visible = false;
				StartShakeMeasurementItem.Visible = false;
				StopShakeMeasurementItem.Visible = false;
				GetShakerMeasurementDataItem.Visible = false;
				toolStripSeparator5.Visible = false;
				GetActualTempItem.Visible = false;
                setIMPIRDAModeToolStripMenuItem.Visible = false;
                transferIMPControllerEEPROMByteMenuItem.Visible = false;
			}
		}

		private void DevModShortItem_Click(object sender, System.EventArgs e)
		{
			// Sets the flag without a dialog, so afterwards the advanced menu shows its developer
			// items and AdvancedViewSettingsMainmenuItem_Click asks for no password.
			DeveloperPassword = true;
		}

		private void COMPortMenuItem_Click(object sender, System.EventArgs e)
		{
			if(Com.IsOpen)
			{
				// ClosePort empties the port name, which the reopen below reads.
				string port = dlgOptions.cmbPortName.Text;
				Com.ClosePort();
				DisconnectIMP();
				dlgOptions.cmbPortName.Text = port;
				StatusTextBox.Text = "COM Port closed.";
			}
			else
			{
				// When the port is closed, the IMP is initialised again on the port named in the
				// options dialog.
				InitializeIMP(CutTo(dlgOptions.cmbPortName.Text, ":"));
			}
		}

		private void showRealtimeAccInTempChartItem_Click(object sender, System.EventArgs e)
		{
			showRealtimeAccInTempChartItem.Checked = !showRealtimeAccInTempChartItem.Checked;
		}

		private void showRealtimeAccuInTempChartItem_Click(object sender, System.EventArgs e)
		{
			showRealtimeAccuInTempChartItem.Checked = !showRealtimeAccuInTempChartItem.Checked;
		}

        private void PrepareFlashFirmwareItem_Click(object sender, System.EventArgs e)
        {
            // The bootcode request is sent only after the user confirms with OK. The form then
            // closes once the notice is acknowledged.
            if (System.Windows.Forms.DialogResult.OK == MessageBox.Show("Do you want the IMP to run her Bootcode?", "Prepare IMP to flash a new firmware", MessageBoxButtons.OKCancel))
            {
                Com.SendMessage(PrepareIMPToFlashFirmware);
                MessageBox.Show("IMP is prepared. IMP-Server will be closed", "IMP-Server shutdown");

                this.Close();
            }
        }

		private void setTemperatureCalibrationDateItem_Click(object sender, System.EventArgs e)
		{
			// Temp_Shake is set before the shared dialog opens: true for the temperature
			// calibration date and false for the shake calibration date.
			dlgSetCalibrationDate.Temp_Shake = true;
			setCalibrationDate();
		}

		private void setShakeCalibrationDateItem_Click(object sender, System.EventArgs e)
		{
			dlgSetCalibrationDate.Temp_Shake = false;
			setCalibrationDate();
		}

		private void setCalibrationDate()
		{
			if(System.Windows.Forms.DialogResult.OK == dlgSetCalibrationDate.ShowDialog(this))
			{
				MessageBox.Show("OK");
			}
		}

		/// <summary>Der Speicher fuer die Temperaturwerten wird nullgesetzt.</summary>
		private void resetTemperatureMemoryItem_Click(object sender, System.EventArgs e)
		{
			Com.SendMessage(ResetTemperatureMemory);
			// The progress dialog is modal, so the form waits in it after the reset command has
			// been sent.
			dlgProgress.ShowDialog(this);
		}

		private void measureAccuVoltageItem_Click(object sender, System.EventArgs e)
		{
			Com.SendMessage("SUBJONAS1");
			MessageBox.Show("Until next IMP-Reset, accu voltage is now temporarily switched to temperature sensor E11 measure data.", "IMP accu voltage measuring enabled");
		}

		private void getAccuVoltageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Com.SendMessage("RAD0");
			// The stored value is taken as hundredths of a volt and shown with two decimals. For
			// example, 412 shows as "Accu: 4.12V".
			StatusTextBox.Text = "Accu: " + (ADWerte[ADWertPtr, 0]/100.0).ToString("F2") + "V";
		}

		private void setFrequenceMeasureRangeItem_DropDownOpening(object sender, System.EventArgs e)
		{
			ToolStripMenuItem tsmi;
			// The submenu is rebuilt on each opening, so it follows the unit chosen in the options
			// dialog at that moment.
			setFrequenceMeasureRangeItem.DropDownItems.Clear();

			if(dlgOptions.checkBoxShakeUnitRPM.Checked)
			{
				// Both branches take the item count from the Hz array and differ only in the text,
				// which comes from the rpm or the Hz array.
				for(int i = 0; i < trackBarShakeRangeHzArray.Count(); i++)
				{
					tsmi = new ToolStripMenuItem();
					tsmi.Tag = i;
					// The index is kept in the name ("Range" + i) because the click handler reads
					// it back from there.
					tsmi.Name = "Range" + i.ToString();
					tsmi.Text = trackBarShakeRangeRpmArray[i];
					tsmi.Click += new EventHandler(FrequenceMeasureXRangeItem_Click);
					setFrequenceMeasureRangeItem.DropDownItems.Add(tsmi);
				}
			}
			else
			{
				for(int i = 0; i < trackBarShakeRangeHzArray.Count(); i++)
				{
					tsmi = new ToolStripMenuItem();
					tsmi.Tag = i;
					tsmi.Name = "Range" + i.ToString();
					tsmi.Text = trackBarShakeRangeHzArray[i];
					tsmi.Click += new EventHandler(FrequenceMeasureXRangeItem_Click);
					setFrequenceMeasureRangeItem.DropDownItems.Add(tsmi);
				}
			}
		}

		private void FrequenceMeasureXRangeItem_Click(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem)
			{
				// Range starts from the track bar position. Parsing below then replaces it with
				// the clicked item's index.
				int Range = trackBarShakeDeltatArray[trackBarShakeDeltat.Maximum - trackBarShakeDeltat.Value];
				try
				{
					// Substring(5) drops "Range". "Range3", for example, gives 3 and sends
					// trackBarShakeDeltatArray[3]. A failed parse or index is reported in the
					// status box.
					Range = Convert.ToInt32((sender as ToolStripMenuItem).Name.Substring(5));
					setFrequenceMeasureRange(trackBarShakeDeltatArray[Range]);
				}
				catch
				{
					StatusTextBox.Text = "Error FrequenceMeasureXRangeItem_Click";
				}
			}
		}

		private void setFrequenceMeasureRangeItem_Click(object sender, EventArgs e)
		{
			// The track bar is reversed: position Value maps to array index Maximum − Value. With
			// Maximum 5 and Value 1, for example, index 4 is sent.
			setFrequenceMeasureRange(trackBarShakeDeltatArray[trackBarShakeDeltat.Maximum - trackBarShakeDeltat.Value]);
		}

		private bool setFrequenceMeasureRange(int Range)
		{
			MessageError me;
			// The range is sent one-based with at least one digit, so range 2 sends "SIF3". Only
			// Com.MessageReceiveOK counts as success.
			me = Com.SendMessage("SIF" + (Range + 1).ToString("d1"));
			if (me != Com.MessageReceiveOK) return false;
			return true;
		}

		private void getFrequenceMeasureRangeItem_Click(object sender, EventArgs e)
		{
			GetFrequenceMeasureRange();
		}

		private MessageError GetFrequenceMeasureRange()
		{
			// The result of the "RIF" request is passed straight back.
			return Com.SendMessage("RIF");
		}

		/// <summary>sets the new FrequenceMeasureRange EEPROM configured</summary>
		private bool setNewFrequenceMeasureRange()
		{
            // Firmware that CompareVersionStrings ranks below "0.69" keeps no range in EEPROM, and
            // nothing is written.
            if (CompareVersionStrings(ActualIMPFirmwareversion, "0.69", 2) < 0) 
            {
                return false;
            }

            // The same reversal as the track bar click: Maximum − Value is stored in EEPROM.
            byte newRange = (byte)(trackBarShakeDeltat.Maximum - trackBarShakeDeltat.Value);
			return SetEEPROMByte(predefinedShakeDeltatAddr, newRange);
		}

		/// <summary>gets the new FrequenceMeasureRange EEPROM configured</summary>
		private bool GetNewFrequenceMeasureRange()
		{
            // -1 marks "no range read" and stays that way unless a valid byte is accepted below.
            predefinedShakeDeltat = -1;

            if (CompareVersionStrings(ActualIMPFirmwareversion, "0.69", 2) < 0) 
            {
                return false;
            }

			byte range = 0;

			if (GetEEPROMByte(predefinedShakeDeltatAddr, ref range))
            {
                // Out-of-range bytes move the reversed track bar to an end. Too large a value sets
                // Minimum, and too small a value sets Maximum. In both cases the presets and
                // predefinedShakeDeltat stay as they were.
                if (range > trackBarShakeDeltat.Maximum)
                    trackBarShakeDeltat.Value = trackBarShakeDeltat.Minimum;
                else if (range < trackBarShakeDeltat.Minimum)
                    trackBarShakeDeltat.Value = trackBarShakeDeltat.Maximum;
                else
                {
                    // A valid byte becomes preset 0's range. The track bar follows it only while
                    // device 0 is selected.
                    Presets[0].frequencyRange = range;
                    predefinedShakeDeltat = range;
                    if (radioButtonDevice00.Checked)
                        trackBarShakeDeltat.Value = trackBarShakeDeltat.Maximum - range;
                }

				// True means the byte was read, even when it was out of range and only clamped the
				// track bar.
				return true;
            }
			else
			{
				return false;
			}
		}

		/// <summary>sets the new DiameterMeasureRange EEPROM configured</summary>
		private bool setDiameterMeasureRange()
		{
            if (CompareVersionStrings(ActualIMPFirmwareversion, "0.69", 2) < 0)
            {
                return false;
            }

            // The diameter track bar is not reversed, so its Value is stored as it is.
            byte range = (byte)trackBarShakeDiameter.Value;
			return SetEEPROMByte(predefinedShakeDiameterAddr, range);
		}

		/// <summary>gets the new DiameterMeasureRange EEPROM configured</summary>
		private bool GetDiameterMeasureRange()
		{
            predefinedShakeDiameter = -1;

            if (CompareVersionStrings(ActualIMPFirmwareversion, "0.69", 2) < 0) 
            {
                return false;
            }

            byte range = 0;

			if (GetEEPROMByte(predefinedShakeDiameterAddr, ref range))
            {
                // An out-of-range byte clamps the track bar to the nearer end without changing the
                // presets. Unlike the frequency range, this scale runs the same way as the bar.
                if (range > trackBarShakeDiameter.Maximum)
                    trackBarShakeDiameter.Value = trackBarShakeDiameter.Maximum;
                else if (range < trackBarShakeDiameter.Minimum)
                    trackBarShakeDiameter.Value = trackBarShakeDiameter.Minimum;
                else
                {
                    Presets[0].amplitudeRange = range;
                    predefinedShakeDiameter = range;
                    if (radioButtonDevice00.Checked)
                        trackBarShakeDiameter.Value = range;
                }

				// As with the frequency range, true means only that the EEPROM read succeeded.
				return true;
            }
			else
			{
				return false;
			}
		}
	}
}
