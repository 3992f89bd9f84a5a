/*
 * Builds a fixed panel layout of one dial, three round indicators and three displays, sets every
 * one of them to accept drops, and adds them to the panel, which fills its parent. The single
 * member, InitializePanel, overrides the PanelBase hook. It creates all controls first and
 * configures them while layout is suspended. It then attaches them in one AddRange call and
 * resumes layout. Each indicator is given its own pair of State objects.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CyveDex.Controls;

namespace CyveDex.Panel
{
	public class FrameDragDrop : PanelBase
	{
		protected override void InitializePanel()
		{
			// All controls are locals and the panel keeps no fields for them, so after AddRange
			// they are reachable only through Controls.
			CyveDex.Controls.Dial dial1 = new CyveDex.Controls.Dial();
			CyveDex.Controls.Indicator indicator1 = new CyveDex.Controls.Indicator();
			CyveDex.Controls.State state1 = new CyveDex.Controls.State();
			CyveDex.Controls.State state2 = new CyveDex.Controls.State();
			CyveDex.Controls.Display display1 = new CyveDex.Controls.Display();
			CyveDex.Controls.Indicator indicator2 = new CyveDex.Controls.Indicator();
			CyveDex.Controls.State state3 = new CyveDex.Controls.State();
			CyveDex.Controls.State state4 = new CyveDex.Controls.State();
			CyveDex.Controls.Indicator indicator3 = new CyveDex.Controls.Indicator();
			CyveDex.Controls.State state5 = new CyveDex.Controls.State();
			CyveDex.Controls.State state6 = new CyveDex.Controls.State();
			CyveDex.Controls.Display display2 = new CyveDex.Controls.Display();
			CyveDex.Controls.Display display3 = new CyveDex.Controls.Display();
			// Suspending layout stops the panel from re-running layout on each property set below;
			// the ResumeLayout call at the end applies it once.
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dial1.Scale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dial1.Scale)).EndInit();
			// 
			// Dial1
			// 
			dial1.Enabled = true;
			dial1.BorderColor = System.Drawing.SystemColors.Control;
			// AllowDrop is true on every control here, so each one can serve as a drag-and-drop
			// target.
			dial1.AllowDrop = true;
			dial1.Location = new System.Drawing.Point(16, 8);
			dial1.Name = "Dial1";
			dial1.TabIndex = 0;
			// 
			// Indicator1
			// 
			indicator1.Shape = CyveDex.Controls.Shapes.Round;
			// 61.07 lies above state1's maximum of 50 and above state2's minimum of 50; the two
			// ranges meet at 50, so a value of exactly 50 meets both bounds.
			indicator1.Value = 61.06855111110892D;
			state1.RangeMaximum = 50D;
			state1.SingleValueType = false;
			state2.BackColor = System.Drawing.Color.Green;
			state2.BorderColor = System.Drawing.Color.Green;
			state2.RangeMinimum = 50D;
			state2.SingleValueType = false;
			// The two State instances were created above for this indicator alone, and indicator2
			// and indicator3 get their own pairs in the same way.
			indicator1.States = new CyveDex.Controls.StateCollection(new CyveDex.Controls.State[] {
																					  state1,
																					  state2});
			indicator1.AllowDrop = true;
			// Indicators sit in a row at y 8, x 184, 240 and 296; at width 40 each leaves a
			// 16-pixel gap, and the last ends at 336, inside the panel width of 348.
			indicator1.Location = new System.Drawing.Point(240, 8);
			indicator1.Name = "Indicator1";
			indicator1.Size = new System.Drawing.Size(40, 40);
			indicator1.TabIndex = 1;
			// 
			// Display1
			// 
			display1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display1.InputEnabled = false;
			display1.BorderColor = System.Drawing.SystemColors.Control;
			display1.AllowDrop = true;
			// The last argument is the GDI character set, and 0 selects ANSI.
			display1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display1.ForeColor = System.Drawing.SystemColors.ControlText;
			// Displays stack at x 184 for y 64, 96 and 128; height 24 leaves 8 pixels between
			// them, and width 150 ends at 334.
			display1.Location = new System.Drawing.Point(184, 96);
			display1.Name = "Display1";
			display1.Size = new System.Drawing.Size(150, 24);
			display1.TabIndex = 2;
			// 
			// Indicator2
			// 
			indicator2.Shape = CyveDex.Controls.Shapes.Round;
			indicator2.Value = 43.59104000000116D;
			state3.RangeMaximum = 50D;
			state3.SingleValueType = false;
			state4.BackColor = System.Drawing.Color.Green;
			state4.BorderColor = System.Drawing.Color.Green;
			state4.RangeMinimum = 50D;
			state4.SingleValueType = false;
			indicator2.States = new CyveDex.Controls.StateCollection(new CyveDex.Controls.State[] {
																					   state3,
																					   state4});
			indicator2.AllowDrop = true;
			indicator2.Location = new System.Drawing.Point(296, 8);
			indicator2.Name = "Indicator1";
			indicator2.Size = new System.Drawing.Size(40, 40);
			indicator2.TabIndex = 1;
			// 
			// Indicator3
			// 
			indicator3.Shape = CyveDex.Controls.Shapes.Round;
			indicator3.Value = 98.02230400000099D;
			state5.RangeMaximum = 50D;
			state5.SingleValueType = false;
			state6.BackColor = System.Drawing.Color.Green;
			state6.BorderColor = System.Drawing.Color.Green;
			state6.RangeMinimum = 50D;
			state6.SingleValueType = false;
			indicator3.States = new CyveDex.Controls.StateCollection(new CyveDex.Controls.State[] {
																					  state5,
																					  state6});
			indicator3.AllowDrop = true;
			indicator3.Location = new System.Drawing.Point(184, 8);
			indicator3.Name = "Indicator1";
			indicator3.Size = new System.Drawing.Size(40, 40);
			indicator3.TabIndex = 1;
			// 
			// Display2
			// 
			display2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display2.InputEnabled = false;
			display2.BorderColor = System.Drawing.SystemColors.Control;
			display2.AllowDrop = true;
			display2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display2.ForeColor = System.Drawing.SystemColors.ControlText;
			display2.Location = new System.Drawing.Point(184, 128);
			display2.Name = "Display1";
			display2.Size = new System.Drawing.Size(150, 24);
			display2.TabIndex = 2;
			// 
			// Display3
			// 
			display3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display3.InputEnabled = false;
			display3.BorderColor = System.Drawing.SystemColors.Control;
			display3.AllowDrop = true;
			display3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display3.ForeColor = System.Drawing.SystemColors.ControlText;
			display3.Location = new System.Drawing.Point(184, 64);
			display3.Name = "Display1";
			display3.Size = new System.Drawing.Size(150, 24);
			display3.TabIndex = 2;
			// 
			// PanelBase
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
													 dial1,
													 indicator1,
													 display1,
													 indicator2,
													 indicator3,
													 display2,
													 display3});
			// With Dock Fill the parent sets this panel's bounds once it is hosted, so the
			// Location and Size below are only initial bounds.
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Location = new System.Drawing.Point(2, 23);
			this.Name = "PanelBase";
			this.Size = new System.Drawing.Size(348, 167);
			this.TabIndex = 0;
			// ResumeLayout with no argument performs the pending layout now, placing the docked
			// panel and its children.
			this.ResumeLayout();
		}
	}

}
