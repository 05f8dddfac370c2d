/*
 * Shows a borderless, rounded "Tip of the Day" window that fades in on load and can be dragged by
 * its header. The static gettip picks one line from a local tips file using a counter kept in an
 * XML config file, writes the next counter value back, and starts a thread running fetchingTips.
 * fetchingTips refreshes that tips file from the feed at tipsUrl. The form never calls gettip
 * itself, so its text reaches the window only through the public TooltipTextBox.
 */
#pragma warning disable 1591

namespace ExchangeHealthView
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO;
	
	
	public class DailyTips : System.Windows.Forms.Form
	{
		 /// <summary>
		 /// Number of fade steps already applied; fadeTimer_Tick keeps raising opacity while this
		 /// is below 9, then stops the timer.
		 /// </summary>
		 public int counterfade;
		 /// <summary>
		 /// fetchingTips may read this feed twice: first for its first tip element, then for every
		 /// tip when that first tip differs from the local file's first line.
		 /// </summary>
		 public static string tipsUrl="http://www.welrerel.com/products/exchange-health-monitor/exchange-health-monitor-tips.xml";
		 /// <summary>
		 /// This is the next opacity that fadeTimer_Tick applies. It starts above the 0.1 set in
		 /// InitializeComponent.
		 /// </summary>
		 public double opacityValue;
		 private System.Windows.Forms.Label headerlabel;
		 private System.Windows.Forms.Panel ToolTipHeaderPicBox;
		 private System.Windows.Forms.Timer fadeTimer;
		 private System.Windows.Forms.Panel BackgroundPanel;
		 public System.Windows.Forms.TextBox TooltipTextBox;
		 private System.Windows.Forms.PictureBox ClosePicBox;
		 /// <summary>
		 /// Cursor offset from the form's top-left corner, captured on header mouse-down so the
		 /// grabbed point stays under the cursor while dragging.
		 /// </summary>
		 private int mousex;
		 private int mousey;
		 private bool drag;
		 private System.Drawing.Image closenormalimage;
		 private System.Drawing.Image closehotimage;
		 private System.Drawing.Image closepressedimage;
		 private System.ComponentModel.IContainer components;
		 /// <summary>
		 /// If InitializeComponent or a resource lookup throws, initialized stays false and the
		 /// finally block disposes the half-built form before the exception propagates.
		 /// </summary>
		 public DailyTips()
		 {
		  bool initialized=false;
		  System.ComponentModel.ComponentResourceManager resources = null;
		  try
		  {
		   InitializeComponent();
		   resources=new System.ComponentModel.ComponentResourceManager(typeof(DailyTips));
		   closenormalimage=((System.Drawing.Image)(resources.GetObject("Close")));
		   closehotimage=((System.Drawing.Image)(resources.GetObject("CloseHot")));
		   closepressedimage=((System.Drawing.Image)(resources.GetObject("ClosePressed")));
		   counterfade=0;
		   // Nine ticks apply 0.2, 0.3 and so on up to about 1.0, so the window is fully opaque
		   // after roughly 450 ms at the 50 ms interval.
		   opacityValue=0.2;
		   initialized=true;
		  }
		  finally{if(!initialized){base.Dispose(true);}}
		 } /* DailyTips */
		 
		 
		 private void DisposeComponents()
		 {
		  if(components!=null)
		  {
		   components.Dispose();
		  }
		 } /* DisposeComponents */
		 
		 
		 /// <summary>
		 /// ClosePicBox is added to the form before BackgroundPanel, which puts it above the docked
		 /// panel in the z-order so it stays clickable.
		 /// </summary>
		 private void InitializeComponent()
		 {
		  System.ComponentModel.ComponentResourceManager resources = null;
		  this.components=new System.ComponentModel.Container();
		  resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyTips));
		  this.BackgroundPanel = new System.Windows.Forms.Panel();
		  this.ToolTipHeaderPicBox = new System.Windows.Forms.Panel();
		  this.headerlabel = new System.Windows.Forms.Label();
		  this.TooltipTextBox = new System.Windows.Forms.TextBox();
		  this.ClosePicBox = new System.Windows.Forms.PictureBox();
		  this.fadeTimer = new System.Windows.Forms.Timer(this.components);
		  this.BackgroundPanel.SuspendLayout();
		  this.ToolTipHeaderPicBox.SuspendLayout();
		  ((System.ComponentModel.ISupportInitialize)(this.ClosePicBox)).BeginInit();
		  this.SuspendLayout();
		  Color panelBackColor;
		  Color formBackColor;
		  Color formForeColor;
		  Color labelBackColor, labelForeColor;
		  Color textBoxBackColor, textBoxForeColor;
		  Color closeBackColor;
		  SizeF scaleDimensions;
		  Size panelSize;
		  Size headerSize;
		  Size labelSize;
		  Size textBoxSize;
		  Size closeSize;
		  Size clientSize;
		  System.Windows.Forms.Padding panelMargin;
		  System.Windows.Forms.Padding textBoxMargin;
		  System.Windows.Forms.Padding closeMargin;
		  Point panelLocation;
		  Point headerLocation;
		  Point labelLocation;
		  Point textBoxLocation;
		  Point closeLocation;
		  panelBackColor=System.Drawing.Color.FromArgb(0, 96, 169);
		  this.BackgroundPanel.BackColor=panelBackColor;
		  this.BackgroundPanel.Controls.Add(this.ToolTipHeaderPicBox);
		  this.BackgroundPanel.Controls.Add(this.TooltipTextBox);
		  this.BackgroundPanel.Dock=System.Windows.Forms.DockStyle.Fill;
		  panelLocation=new System.Drawing.Point(0, 0);
		  this.BackgroundPanel.Location=panelLocation;
		  panelMargin=new System.Windows.Forms.Padding(0);
		  this.BackgroundPanel.Margin=panelMargin;
		  this.BackgroundPanel.Name="BackgroundPanel";
		  panelSize=new System.Drawing.Size(275, 150);
		  this.BackgroundPanel.Size=panelSize;
		  this.BackgroundPanel.TabIndex=2;
		  this.BackgroundPanel.Paint+=new System.Windows.Forms.PaintEventHandler(this.backgroundpanelpaint);
		  //
		  // ToolTipHeaderPicBox
		  //
		  this.ToolTipHeaderPicBox.Controls.Add(this.headerlabel);
		  headerLocation=new System.Drawing.Point(0, 0);
		  this.ToolTipHeaderPicBox.Location=headerLocation;
		  this.ToolTipHeaderPicBox.Name="ToolTipHeaderPicBox";
		  headerSize=new System.Drawing.Size(275, 23);
		  this.ToolTipHeaderPicBox.Size=headerSize;
		  this.ToolTipHeaderPicBox.TabIndex=5;
		  this.ToolTipHeaderPicBox.Paint+=new System.Windows.Forms.PaintEventHandler(tooltippaint);
		  this.ToolTipHeaderPicBox.MouseMove+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseMove);
		  this.ToolTipHeaderPicBox.MouseDown+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseDown);
		  this.ToolTipHeaderPicBox.MouseUp+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseUp);
		  //
		  // headerlabel
		  //
		  this.headerlabel.AutoSize=true;
		  labelBackColor=System.Drawing.Color.Transparent;
		  this.headerlabel.BackColor=labelBackColor;
		  this.headerlabel.Font=new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		  labelForeColor=System.Drawing.Color.White;
		  this.headerlabel.ForeColor=labelForeColor;
		  labelLocation=new System.Drawing.Point(12, 5);
		  this.headerlabel.Location=labelLocation;
		  this.headerlabel.Name="headerlabel";
		  labelSize=new System.Drawing.Size(85, 13);
		  this.headerlabel.Size=labelSize;
		  this.headerlabel.TabIndex=4;
		  this.headerlabel.Text="Tip of the Day";
		  this.headerlabel.MouseMove+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseMove);
		  this.headerlabel.MouseDown+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseDown);
		  this.headerlabel.MouseUp+=new System.Windows.Forms.MouseEventHandler(this.ToolTipHeaderPicBox_MouseUp);
		  //
		  // TooltipTextBox
		  //
		  textBoxBackColor=System.Drawing.Color.FromArgb(249, 249, 249);
		  this.TooltipTextBox.BackColor=textBoxBackColor;
		  this.TooltipTextBox.Enabled=false;
		  this.TooltipTextBox.Font=new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		  textBoxForeColor=System.Drawing.Color.Black;
		  this.TooltipTextBox.ForeColor=textBoxForeColor;
		  textBoxLocation=new System.Drawing.Point(1, 23);
		  this.TooltipTextBox.Location=textBoxLocation;
		  textBoxMargin=new System.Windows.Forms.Padding(0);
		  this.TooltipTextBox.Margin=textBoxMargin;
		  this.TooltipTextBox.Multiline=true;
		  this.TooltipTextBox.Name="TooltipTextBox";
		  this.TooltipTextBox.ReadOnly=true;
		  textBoxSize=new System.Drawing.Size(273, 97);
		  this.TooltipTextBox.Size=textBoxSize;
		  this.TooltipTextBox.TabIndex=0;
		  //
		  // ClosePicBox
		  //
		  closeBackColor=System.Drawing.Color.Transparent;
		  this.ClosePicBox.BackColor=closeBackColor;
		  this.ClosePicBox.Image=((System.Drawing.Image)(resources.GetObject("ClosePicBox.Image")));
		  closeLocation=new System.Drawing.Point(254, 5);
		  this.ClosePicBox.Location=closeLocation;
		  closeMargin=new System.Windows.Forms.Padding(0);
		  this.ClosePicBox.Margin=closeMargin;
		  this.ClosePicBox.Name="ClosePicBox";
		  closeSize=new System.Drawing.Size(15, 15);
		  this.ClosePicBox.Size=closeSize;
		  this.ClosePicBox.TabIndex=3;
		  this.ClosePicBox.TabStop=false;
		  this.ClosePicBox.MouseLeave+=new System.EventHandler(ClosePicBox_MouseLeave);
		  this.ClosePicBox.Click+=new System.EventHandler(ClosePicBox_Click);
		  this.ClosePicBox.MouseDown+=new System.Windows.Forms.MouseEventHandler(ClosePicBox_MouseDown);
		  this.ClosePicBox.MouseHover+=new System.EventHandler(ClosePicBox_MouseHover);
		  //
		  // fadeTimer
		  //
		  this.fadeTimer.Interval=50;
		  this.fadeTimer.Tick+=new System.EventHandler(fadeTimer_Tick);
		  scaleDimensions=new SizeF(6f, 13f);
		  this.AutoScaleDimensions=scaleDimensions;
		  this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		  formBackColor=System.Drawing.Color.FromArgb(0, 96, 169);
		  this.BackColor=formBackColor;
		  clientSize=new System.Drawing.Size(275, 150);
		  this.ClientSize=clientSize;
		  this.Controls.Add(this.ClosePicBox);
		  this.Controls.Add(this.BackgroundPanel);
		  formForeColor=System.Drawing.Color.Black;
		  this.ForeColor=formForeColor;
		  this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
		  this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		  this.Name="DailyTips";
		  this.Opacity=0.1;
		  this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
		  this.Text="DailyTips";
		  this.Load+=new System.EventHandler(DailyTips_Load);
		  this.Paint+=new System.Windows.Forms.PaintEventHandler(DailyTips_Paint);
		  this.BackgroundPanel.ResumeLayout(false);
		  this.BackgroundPanel.PerformLayout();
		  this.ToolTipHeaderPicBox.ResumeLayout(false);
		  this.ToolTipHeaderPicBox.PerformLayout();
		  ((System.ComponentModel.ISupportInitialize)(this.ClosePicBox)).EndInit();
		  this.ResumeLayout(false);
		 } /* InitializeComponent */
		 
		 
		 /// <summary>
		 /// Rebuilds the clip region on every paint as a 275x150 rounded rectangle with 20x20
		 /// corner arcs; GraphicsPath joins each arc to the next line. The old Region is disposed
		 /// before it is replaced.
		 /// </summary>
		 private void DailyTips_Paint(Object sender, System.Windows.Forms.PaintEventArgs e)
		 {
		  int height, width;
		  Region toolTipRegion;
		  Point lineStart, lineEnd;
		  System.Drawing.Drawing2D.GraphicsPath path;
		  Rectangle topLeftArc, bottomLeftArc, bottomRightArc, topRightArc;
		  height=150;
		  width=275;
		  path=new System.Drawing.Drawing2D.GraphicsPath();
		  topLeftArc=new Rectangle(0, 0, 20, 20);
		  path.AddArc(topLeftArc, -90.0f, -90.0f);
		  lineStart=new Point(0, 20);
		  lineEnd=new Point(0, height - 20);
		  path.AddLine(lineStart, lineEnd);
		  bottomLeftArc=new Rectangle(0, height - 20, 20, 20);
		  path.AddArc(bottomLeftArc, 180.0f, -90.0f);
		  lineStart=new Point(20, height);
		  lineEnd=new Point(width - 20, height);
		  path.AddLine(lineStart, lineEnd);
		  bottomRightArc=new Rectangle(width - 20, height - 20, 20, 20);
		  path.AddArc(bottomRightArc, 90.0f, -90.0f);
		  lineStart=new Point(width, height - 20);
		  lineEnd=new Point(width, 20);
		  path.AddLine(lineStart, lineEnd);
		  topRightArc=new Rectangle(width - 20, 0, 20, 20);
		  path.AddArc(topRightArc, 0.0f, -90.0f);
		  lineStart=new Point(20, 0);
		  lineEnd=new Point(width - 20, 0);
		  path.AddLine(lineStart, lineEnd);
		  path.CloseFigure();
		  toolTipRegion=new Region(path);
		  path.Dispose();
		  this.Region?.Dispose();
		  this.Region=toolTipRegion;
		 } /* DailyTips_Paint */
		 
		 
		 private void ClosePicBox_Click(Object sender, System.EventArgs e)
		 {
		  Close();
		 } /* ClosePicBox_Click */
		 
		 
		 /// <summary>
		 /// Example: grabbed 30,10 inside the form, cursor now at 500,300 gives Left 470 and Top
		 /// 290.
		 /// </summary>
		 private void ToolTipHeaderPicBox_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
		 {
		  if(drag)
		  {
		   this.Top=System.Windows.Forms.Cursor.Position.Y-mousey;
		   this.Left=System.Windows.Forms.Cursor.Position.X-mousex;
		  }
		 } /* ToolTipHeaderPicBox_MouseMove */
		 
		 
		 /// <summary>
		 /// Both the header panel and its label use these handlers, so pressing on the label text
		 /// also starts a drag.
		 /// </summary>
		 private void ToolTipHeaderPicBox_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
		 {
		  drag=true;
		  mousex=System.Windows.Forms.Cursor.Position.X-this.Left;
		  mousey=System.Windows.Forms.Cursor.Position.Y-this.Top;
		 } /* ToolTipHeaderPicBox_MouseDown */
		 
		 
		 private void ToolTipHeaderPicBox_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
		 {
		  drag=false;
		 } /* ToolTipHeaderPicBox_MouseUp */
		 
		 
		 /// <summary>
		 /// The pressed, hot and normal images come from resources loaded in the constructor;
		 /// MouseLeave restores the normal image.
		 /// </summary>
		 private void ClosePicBox_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
		 {
		  ClosePicBox.Image=closepressedimage;
		 } /* ClosePicBox_MouseDown */
		 
		 
		 private void ClosePicBox_MouseHover(Object sender, System.EventArgs e)
		 {
		  ClosePicBox.Image=closehotimage;
		 } /* ClosePicBox_MouseHover */
		 
		 private void ClosePicBox_MouseLeave(Object sender, System.EventArgs e)
		 {
		  ClosePicBox.Image=closenormalimage;
		 } /* ClosePicBox_MouseLeave */
		 
		 
		 /// <summary>
		 /// Starts at tip 1 with the sentinel "Tips". A missing or unreadable config keeps
		 /// tipNumber at 1 through the catch block.
		 /// </summary>
		 public static string gettip()
		 {
		  XmlWriter xmlWriter=null;
		  string tip=null;
		  int tipNumber;
		  XmlTextReader xmlTextReader=null;
		  string line,tipNumberText=null;
		  System.IO.StreamReader sr=null;
		  int lineIndex;
		  string tipsFile=null;
		  System.Threading.Thread fetchThread=null;
		  tipNumber=1;
		  tip="Tips";
		  try
		  {
		   // This relative path resolves against the process working directory. If several
		   // tipNumber elements exist, the last one read wins.
		   xmlTextReader=new XmlTextReader("..\\help\\tipconf.xml");
		   xmlTextReader.MoveToContent();
		   while(xmlTextReader.Read())
		   {
		    if(xmlTextReader.Name=="tipNumber")
		    {
		     tipNumberText=xmlTextReader.ReadElementString();
		     tipNumber=System.Convert.ToInt32(tipNumberText);
		    }
		   }
		   xmlTextReader.Close();
		  }
		  catch(Exception de)
		  {
		   System.Diagnostics.Debug.WriteLine("Exception while reading from tipconf.xml :"+de.Message + "\n"+de.StackTrace);
		   xmlTextReader?.Close();
		  }
		  // Valid counters are 1 to 17. After tip 17 the file stores 18, which this check turns
		  // back into 1 on the next call.
		  if(tipNumber<1||tipNumber>=18)
		  {
		   tipNumber=1;
		  }
		  try
		  {
		   tipsFile="..\\help\\sd.sdf";
		   if(System.IO.File.Exists(tipsFile))
		   {
		    sr =new System.IO.StreamReader(tipsFile);
		    // Indices start at 0 and tipNumber is at least 1, so the first line is never returned.
		    // For example, tipNumber 3 returns the fourth line. A shorter file leaves tip as
		    // "Tips".
		    lineIndex=0;
		    for(; ;)
		    {
		     line=sr.ReadLine();
		     if(null==line)
		     {
		      break;
		     }
		     if(lineIndex==tipNumber)
		     {
		      tip=line;
		      sr.Close();
		      break;
		     }
		     lineIndex=lineIndex+1;
		    }
		    sr.Close();
		   }
		   else
		   {
		    tip="You can download more free tools by click on the WelreRel logo at the bottom";
		   }
		   // A tip still equal to "Tips", compared case-insensitively, means no line matched, so
		   // the fixed fallback message is used.
		   if(string.Compare(tip,"Tips",true)==0)
		   {
		    tip="You can download more free tools by click on the WelreRel logo at the bottom";
		   }
		  }
		  catch(Exception de)
		  {
		   System.Diagnostics.Debug.WriteLine("Exception while reading from tipconf.xml :"+de.Message + "\n"+de.StackTrace);
		   tip="You can download more free tools by click on the WelreRel logo at the bottom";
		  }
		  try
		  {
		   // Runs even when reading failed. It rewrites the whole config with a tipsData root
		   // holding the incremented counter.
		   int nextTipNumber = tipNumber + 1;
		   xmlWriter = System.Xml.XmlWriter.Create("..\\help\\tipconf.xml");
		   xmlWriter.WriteStartDocument();
		   xmlWriter.WriteWhitespace("\r\n");
		   xmlWriter.WriteWhitespace("\r\n");
		   xmlWriter.WriteStartElement("tipsData");
		   xmlWriter.WriteWhitespace("\r\n");
		   xmlWriter.WriteElementString("tipNumber", nextTipNumber.ToString());
		   xmlWriter.WriteWhitespace("\r\n");
		   xmlWriter.WriteEndElement();
		   xmlWriter.WriteEndDocument();
		   xmlWriter.Close();
		  }
		  catch(Exception de)
		  {
		   System.Diagnostics.Debug.WriteLine("Exception while reading from tipconf.xml :"+de.Message + "\n"+de.StackTrace);
		  }
		  try
		  {
		   // gettip returns without waiting for the download. A plain Thread is a foreground
		   // thread, so it can keep the process alive until the fetch finishes.
		   fetchThread=new System.Threading.Thread(
			new System.Threading.ThreadStart(fetchingTips));
		   fetchThread.Start();
		  }
		  catch(Exception de)
		  {
		   System.Diagnostics.Debug.WriteLine("Exception while reading from tipconf.xml :"+de.Message + "\n"+de.StackTrace);
		  }
		  return tip;
		 } /* gettip */
		 
		 
		 /// <summary>
		 /// Any failure is only written to debug output and leaves the local tips file as it was.
		 /// </summary>
		 public static void fetchingTips()
		 {
		  string tipsFile, oldTip;
		  string newTip, targetFile=null;
		  System.IO.StreamWriter tipsWriter=null;
		  XmlTextReader tipsReader=null;
		  XmlTextReader xmlTextReader=null;
		  try
		  {
		   newTip="newtip";
		   oldTip="oldtip";
		   xmlTextReader = new XmlTextReader(tipsUrl);
		   xmlTextReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
		   xmlTextReader.MoveToContent();
		   while (xmlTextReader.Read())
		   {
		    if (xmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
		    {
		     if (xmlTextReader.Name == "tip")
		     {
		      // Only the first tip element's text is used for the change check.
		      newTip = xmlTextReader.ReadElementString();
		      xmlTextReader.Close();
		      break;
		     }
		    }
		   }
		   xmlTextReader.Close();
		   // If the local file is missing, oldTip stays "oldtip" and differs from any fetched tip,
		   // so the file gets created. If the feed has no tip, newTip stays "newtip".
		   tipsFile = "..\\help\\sd.sdf";
			if (System.IO.File.Exists(tipsFile))
			{
				StreamReader streamReader = new StreamReader(tipsFile);
				oldTip = streamReader.ReadLine();
				streamReader.Close();
			}
			if (string.Compare(oldTip, newTip, true) != 0)
		   {
		    targetFile="..\\help\\sd.sdf.new";
		    tipsWriter = new System.IO.StreamWriter(targetFile);
		    tipsReader = new XmlTextReader(tipsUrl);
		    tipsReader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
		    tipsReader.MoveToContent();
		    // ReadElementString leaves the reader on the following node, which may already be the
		    // next tip. Testing that node before calling Read() keeps back-to-back tips from being
		    // skipped.
		    while ((tipsReader.NodeType == System.Xml.XmlNodeType.Element && tipsReader.Name == "tip") || tipsReader.Read())
		    {
		     if (tipsReader.NodeType == System.Xml.XmlNodeType.Element)
		     {
		      if (tipsReader.Name == "tip")
		      {
		       // One tip per "\n"-terminated line matches the ReadLine indexing in gettip.
		       tipsWriter.Write(tipsReader.ReadElementString());
		       tipsWriter.Write("\n");
		      }
		     }
		    }
		    tipsWriter.Close();
		    tipsReader.Close();
		    // The download goes to a side file first, so the real tips file is overwritten only
		    // after every tip has been written.
		    System.IO.File.Copy(targetFile, tipsFile, true);
		    System.IO.File.Delete(targetFile);
		   }
		  }
		  catch(Exception de)
		  {
		   System.Diagnostics.Debug.WriteLine("Exception while reading from tipconf.xml :"+de.Message + "\n"+de.StackTrace);
		   xmlTextReader?.Close();
		   tipsReader?.Close();
		   tipsWriter?.Close();
		  }
		 } /* fetchingTips */
		 
		 
		 private void DailyTips_Load(Object sender, System.EventArgs e)
		 {
		  fadeTimer.Start();
		 } /* DailyTips_Load */
		 
		 /// <summary>
		 /// Visibility of the text box is reasserted on every tick; the timer stops once
		 /// counterfade reaches 9.
		 /// </summary>
		 private void fadeTimer_Tick(System.Object sender, System.EventArgs e)
		 {
		  if(this.counterfade<9)
		  {
		   this.Opacity=this.opacityValue;
		   this.opacityValue=this.opacityValue+0.1;
		   this.TooltipTextBox.Visible=true;
		   this.counterfade=this.counterfade+1;
		  }
		  else
		  {
		   this.TooltipTextBox.Visible=true;
		   this.fadeTimer.Stop();
		  }
		 } /* fadeTimer_Tick */
		 
		 
		 /// <summary>
		 /// Fills the 23-pixel header with a vertical gradient, light at the top and dark at the
		 /// bottom.
		 /// </summary>
		 private void tooltippaint(Object sender, System.Windows.Forms.PaintEventArgs e)
		 {
		  System.Drawing.Drawing2D.LinearGradientBrush headerBrush=null;
		  Color darkColor, lightColor;
		  Point startPoint, endPoint;
		  darkColor=System.Drawing.Color.FromArgb(40, 74, 104);
		  lightColor=System.Drawing.Color.FromArgb(70, 130, 183);
		  endPoint=new Point(275, 23);
		  startPoint=new Point(275, 0);
		  headerBrush=new System.Drawing.Drawing2D.LinearGradientBrush(
		   startPoint, endPoint, lightColor, darkColor);
		  e.Graphics.FillRectangle(headerBrush, 0, 0, 275, 23);
		  headerBrush.Dispose();
		 } /* tooltippaint */
		 
		 
		 /// <summary>
		 /// Paints a vertical gradient band from y=120 down; the 150-pixel fill height runs past
		 /// the panel's bottom edge and is clipped there.
		 /// </summary>
		 private void backgroundpanelpaint(Object sender, System.Windows.Forms.PaintEventArgs e)
		 {
		  Color darkColor, lightColor;
		  Point startPoint, endPoint;
		  System.Drawing.Drawing2D.LinearGradientBrush footerBrush=null;
		  darkColor=System.Drawing.Color.FromArgb(46, 85, 120);
		  lightColor=System.Drawing.Color.FromArgb(57, 105, 150);
		  endPoint=new Point(275, 150);
		  startPoint=new Point(275, 120);
		  footerBrush=new System.Drawing.Drawing2D.LinearGradientBrush(
		   startPoint, endPoint, lightColor, darkColor);
		  e.Graphics.FillRectangle(footerBrush, 0, 120, 275, 150);
		  footerBrush.Dispose();
		 } /* backgroundpanelpaint */
		 
		 
		 /// <summary>
		 /// A managed dispose releases the timer's container before the base form, and the finally
		 /// block ensures the base dispose still runs if that step throws.
		 /// </summary>
		 protected override void Dispose(bool disposing)
		 {
		  if(disposing)
		  {
		   try{DisposeComponents();}
		   finally{base.Dispose(true);}
		  }
		  else
		  {base.Dispose(false);}
		 } /* Dispose */
	} // end of DailyTips
} // end of namespace ExchangeHealthView

#pragma warning restore 1591
