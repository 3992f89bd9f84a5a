/*
 * Builds a panel that fills its parent and holds one circular navy dial, labelled "Channel 1" and
 * "m/s", whose needle is given the source "Channel1".
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CyveDex.Controls;

namespace CyveDex.Panel
{
  public class FrameUser : PanelBase
  {


    /// <summary>
    /// initialization of your user control frame
    /// </summary>
    protected override void InitializePanel()
    {
      Dial d = new Dial();
      DialNeedle dn = new DialNeedle();
      // Layout is suspended while the dial and panel properties are set and resumed once at the
      // end, so the layout pass runs once instead of after each change.
      SuspendLayout();
      dn.Source = "Channel1";
      d.Needle = dn;
      ((ISupportInitialize)d.Scale).BeginInit();
      ((ISupportInitialize)d.Scale).EndInit();

      d.TopText = "Channel 1";
      d.BottomText = "m/s";
      d.Shape = Shapes.Circular;
      d.ForeColor = Color.Navy;

      d.Name = "Dial1";
      d.TabIndex = 0;
      Controls.Add(d);
      Dock = DockStyle.Fill;
      Location = new System.Drawing.Point(2, 23);
      Name = "PanelBase";
      Size = new System.Drawing.Size(348, 199);
      TabIndex = 0;
      ResumeLayout();
    }


  }
}
