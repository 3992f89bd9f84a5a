/*
 * Builds a fixed instrument panel with a speed dial on the left and five rows of read-outs on the
 * right. Each row has a caption, a bold value box and a unit box. Every control is created,
 * configured and added inside one InitializePanel override, between SuspendLayout and
 * ResumeLayout, so the panel is laid out once after all children are in place. The dial needle and
 * the five value boxes each get a Source name (Speed, Force, Power, Distance, Fan, TestTime). The
 * captions and unit boxes hold fixed text and are disabled. No fields are kept; the controls live
 * only in the panel's Controls collection.
 */
using System;
using System.Windows.Forms;

using CyveDex.Controls;

namespace CyveDex.Panel
{
	/// <summary>
	/// Declares no state of its own; everything it shows is built by the InitializePanel override
	/// below.
	/// </summary>
	public class FrameProperties : PanelBase
	{
		/// <summary>
		/// Creates every child control and sets the panel's own bounds. It keeps no references, so
		/// later code must reach the children through Controls. The grid has five rows 32 pixels
		/// apart (y = 8, 40, 72, 104, 136: a 24-pixel box plus an 8-pixel gap). Its three columns
		/// sit at x = 144 for captions, 200 for values and 312 for units.
		/// </summary>
		protected override void InitializePanel()
		{
			// Holds back layout while the 16 children are created and sized, so the pending layout
			// runs once when ResumeLayout is called instead of after each change.
			this.SuspendLayout();
			// The needle is created separately and then handed to the dial, which exposes it again
			// through its Needle property.
			DialNeedle DialNeedle1 = new DialNeedle();
			Dial Dial1 = new Dial();
			{
				// The needle must be attached before the next line, which reaches it through
				// Dial1.Needle and would otherwise find no needle to bind.
				Dial1.Needle = DialNeedle1;
				Dial1.Needle.Source = "Speed";
				((System.ComponentModel.ISupportInitialize)Dial1.Scale).BeginInit();
				// These two scale settings sit between BeginInit and EndInit on the scale's
				// ISupportInitialize interface, so the scale receives them as one batch. The cast
				// throws at run time if Scale does not implement that interface.
				Dial1.Scale.AutoAdjust = false;
				Dial1.Scale.LabelEvery = 2;
				((System.ComponentModel.ISupportInitialize)Dial1.Scale).EndInit();
				// The dial spans x 0 to 142 and y 8 to 158. It ends two pixels short of the
				// caption column at x 144, and its top lines up with the first row.
				Dial1.Location = new System.Drawing.Point(0, 8);
				Dial1.Name = "Dial1";
				Dial1.Size = new System.Drawing.Size(142, 150);
				Dial1.TopText = "Speed";
				Dial1.BottomText = "km/h";
				Dial1.BorderStyle = BorderStyles.None | BorderStyles.Raised | BorderStyles.Sunken;
				Dial1.BorderColor = System.Drawing.SystemColors.Control;
				Dial1.BorderWidth = 0.05;
				Dial1.CornerRadius = 50;
				Dial1.TabIndex = 0;
			}
			
			Display Display0 = new Display();
			{
				// Value box for the Power row. The five value boxes are the only Displays given a
				// Source, a Minimum of 0, a Maximum of 100, InputEnabled false and Normal update
				// speed.
				Display0.Location = new System.Drawing.Point(200, 40);
				Display0.Name = "Display1";
				Display0.Size = new System.Drawing.Size(110, 24);
				Display0.BorderColor = System.Drawing.SystemColors.Control;
				Display0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				Display0.ForeColor = System.Drawing.SystemColors.ControlText;
				Display0.Text = "87.23";
				Display0.Source = "Power";
				Display0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Display0.TabIndex = 1;
				Display0.Minimum = 0;
				Display0.Maximum = 100;
				Display0.InputEnabled = false;
				Display0.UpdateSpeed = UpdateSpeeds.Normal;
			}
			
			Display Display1 = new Display();
			{
				// Unit box for the Power row. It starts at x 312 and is 30 pixels wide, so it ends
				// at 342, inside the panel's 348-pixel width. Like every caption and unit box, it
				// is disabled and has no Source, only fixed Text.
				Display1.Location = new System.Drawing.Point(312, 40);
				Display1.Name = "Display2";
				Display1.Size = new System.Drawing.Size(30, 24);
				Display1.BorderColor = System.Drawing.SystemColors.Control;
				Display1.Cursor = System.Windows.Forms.Cursors.Default;
				Display1.Enabled = false;
				Display1.ForeColor = System.Drawing.SystemColors.ControlText;
				Display1.BorderStyle = BorderStyles.Raised;
				Display1.Text = "kW";
				Display1.TabIndex = 2;
			}
			
			Display Display2 = new Display();
			{
				// The caption spans x 144 to 214, so it runs under the value box that starts at x
				// 200. Because the value box comes earlier in the AddRange list, WinForms places
				// it above the caption where they overlap.
				Display2.Location = new System.Drawing.Point(144, 40);
				Display2.Name = "Display2";
				Display2.Size = new System.Drawing.Size(70, 24);
				Display2.BorderColor = System.Drawing.SystemColors.Control;
				Display2.Cursor = System.Windows.Forms.Cursors.Default;
				Display2.Enabled = false;
				Display2.ForeColor = System.Drawing.SystemColors.ControlText;
				Display2.BorderStyle = BorderStyles.Raised;
				Display2.Text = "Power:";
				Display2.TabIndex = 2;
			}
			
			Display Display3 = new Display();
			{
				Display3.Location = new System.Drawing.Point(200, 104);
				Display3.Name = "Display1";
				Display3.Size = new System.Drawing.Size(110, 24);
				Display3.BorderColor = System.Drawing.SystemColors.Control;
				Display3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				Display3.ForeColor = System.Drawing.SystemColors.ControlText;
				Display3.Text = "14.848";
				Display3.Source = "Fan";
				Display3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Display3.TabIndex = 1;
				Display3.Minimum = 0;
				Display3.Maximum = 100;
				Display3.InputEnabled = false;
				Display3.UpdateSpeed = UpdateSpeeds.Normal;
			}
			
			Display Display4 = new Display();
			{
				Display4.Location = new System.Drawing.Point(144, 104);
				Display4.Name = "Display2";
				Display4.Size = new System.Drawing.Size(70, 24);
				Display4.BorderColor = System.Drawing.SystemColors.Control;
				Display4.Cursor = System.Windows.Forms.Cursors.Default;
				Display4.Enabled = false;
				Display4.ForeColor = System.Drawing.SystemColors.ControlText;
				Display4.BorderStyle = BorderStyles.Raised;
				Display4.Text = "Fan:";
				Display4.TabIndex = 2;
			}
			
			Display Display5 = new Display();
			{
				Display5.Location = new System.Drawing.Point(312, 104);
				Display5.Name = "Display2";
				Display5.Size = new System.Drawing.Size(30, 24);
				Display5.BorderColor = System.Drawing.SystemColors.Control;
				Display5.Cursor = System.Windows.Forms.Cursors.Default;
				Display5.Enabled = false;
				Display5.ForeColor = System.Drawing.SystemColors.ControlText;
				Display5.BorderStyle = BorderStyles.Raised;
				Display5.Text = "km/h";
				Display5.TabIndex = 2;
			}
			
			Display Display6 = new Display();
			{
				// This row sits at the top (y 8) even though it is built after the Power and Fan
				// rows. Creation order only sets the order in Controls; Location alone decides the
				// position.
				Display6.Location = new System.Drawing.Point(200, 8);
				Display6.Name = "Display1";
				Display6.Size = new System.Drawing.Size(110, 24);
				Display6.BorderColor = System.Drawing.SystemColors.Control;
				Display6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				Display6.ForeColor = System.Drawing.SystemColors.ControlText;
				Display6.Text = "99.06";
				Display6.Source = "Force";
				Display6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Display6.TabIndex = 1;
				Display6.Minimum = 0;
				Display6.Maximum = 100;
				Display6.InputEnabled = false;
				Display6.UpdateSpeed = UpdateSpeeds.Normal;
			}
			
			Display Display7 = new Display();
			{
				Display7.Location = new System.Drawing.Point(144, 8);
				Display7.Name = "Display2";
				Display7.Size = new System.Drawing.Size(70, 24);
				Display7.BorderColor = System.Drawing.SystemColors.Control;
				Display7.Cursor = System.Windows.Forms.Cursors.Default;
				Display7.Enabled = false;
				Display7.ForeColor = System.Drawing.SystemColors.ControlText;
				Display7.BorderStyle = BorderStyles.Raised;
				Display7.Text = "Force:";
				Display7.TabIndex = 2;
			}
			
			Display Display8 = new Display();
			{
				Display8.Location = new System.Drawing.Point(312, 8);
				Display8.Name = "Display2";
				// This unit box is 22 pixels wide instead of the 30 used by the other unit boxes,
				// which still holds its single-letter text.
				Display8.Size = new System.Drawing.Size(22, 24);
				Display8.BorderColor = System.Drawing.SystemColors.Control;
				Display8.Cursor = System.Windows.Forms.Cursors.Default;
				Display8.Enabled = false;
				Display8.ForeColor = System.Drawing.SystemColors.ControlText;
				Display8.BorderStyle = BorderStyles.Raised;
				Display8.Text = "N";
				Display8.TabIndex = 2;
			}
			
			Display Display9 = new Display();
			{
				// Last row. Its bottom edge at y 160 leaves 31 pixels below it within the
				// 191-pixel panel height.
				Display9.Location = new System.Drawing.Point(200, 136);
				Display9.Name = "Display1";
				Display9.Size = new System.Drawing.Size(110, 24);
				Display9.BorderColor = System.Drawing.SystemColors.Control;
				Display9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				Display9.ForeColor = System.Drawing.SystemColors.ControlText;
				Display9.Text = "81.271";
				Display9.Source = "TestTime";
				Display9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Display9.TabIndex = 1;
				Display9.Minimum = 0;
				Display9.Maximum = 100;
				Display9.InputEnabled = false;
				Display9.UpdateSpeed = UpdateSpeeds.Normal;
			}
			
			Display Display10 = new Display();
			{
				Display10.Location = new System.Drawing.Point(312, 136);
				Display10.Name = "Display2";
				Display10.Size = new System.Drawing.Size(30, 24);
				Display10.BorderColor = System.Drawing.SystemColors.Control;
				Display10.Cursor = System.Windows.Forms.Cursors.Default;
				Display10.Enabled = false;
				Display10.ForeColor = System.Drawing.SystemColors.ControlText;
				Display10.BorderStyle = BorderStyles.Raised;
				Display10.Text = "s";
				Display10.TabIndex = 2;
			}
			
			Display Display11 = new Display();
			{
				Display11.Location = new System.Drawing.Point(144, 136);
				Display11.Name = "Display2";
				Display11.Size = new System.Drawing.Size(70, 24);
				Display11.BorderColor = System.Drawing.SystemColors.Control;
				Display11.Cursor = System.Windows.Forms.Cursors.Default;
				Display11.Enabled = false;
				Display11.ForeColor = System.Drawing.SystemColors.ControlText;
				Display11.BorderStyle = BorderStyles.Raised;
				Display11.Text = "Test Time:";
				Display11.TabIndex = 2;
			}
			
			Display Display12 = new Display();
			{
				Display12.Location = new System.Drawing.Point(200, 72);
				Display12.Name = "Display1";
				Display12.Size = new System.Drawing.Size(110, 24);
				Display12.BorderColor = System.Drawing.SystemColors.Control;
				Display12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				Display12.ForeColor = System.Drawing.SystemColors.ControlText;
				Display12.Text = "87.627";
				Display12.Source = "Distance";
				Display12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Display12.TabIndex = 1;
				Display12.Minimum = 0;
				Display12.Maximum = 100;
				Display12.InputEnabled = false;
				Display12.UpdateSpeed = UpdateSpeeds.Normal;
			}
			
			Display Display13 = new Display();
			{
				Display13.Location = new System.Drawing.Point(312, 72);
				Display13.Name = "Display2";
				Display13.Size = new System.Drawing.Size(30, 24);
				Display13.BorderColor = System.Drawing.SystemColors.Control;
				Display13.Cursor = System.Windows.Forms.Cursors.Default;
				Display13.Enabled = false;
				Display13.ForeColor = System.Drawing.SystemColors.ControlText;
				Display13.BorderStyle = BorderStyles.Raised;
				Display13.Text = "km";
				Display13.TabIndex = 2;
			}
			
			Display Display14 = new Display();
			{
				Display14.Location = new System.Drawing.Point(144, 72);
				Display14.Name = "Display2";
				Display14.Size = new System.Drawing.Size(70, 24);
				Display14.BorderColor = System.Drawing.SystemColors.Control;
				Display14.Cursor = System.Windows.Forms.Cursors.Default;
				Display14.Enabled = false;
				Display14.ForeColor = System.Drawing.SystemColors.ControlText;
				Display14.BorderStyle = BorderStyles.Raised;
				Display14.Text = "Distance:";
				Display14.TabIndex = 2;
			}
			
			// add all controls to the panel
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				Dial1,
				Display0,
				Display1,
				Display2,
				Display3,
				Display4,
				Display5,
				Display6,
				Display7,
				Display8,
				Display9,
				Display10,
				Display11,
				Display12,
				Display13,
				Display14});
	
			// With Dock set to Fill, the parent's layout stretches the panel over its client area.
			// The Location and Size below are therefore starting bounds that docking replaces once
			// layout runs.
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Location = new System.Drawing.Point(2, 23);
			this.Name = "PanelBase";
			this.Size = new System.Drawing.Size(348, 191);
			this.TabIndex = 0;

			// Runs the layout deferred since SuspendLayout, now that all children and the dock
			// style are set.
			this.ResumeLayout();
		}
	}
}
