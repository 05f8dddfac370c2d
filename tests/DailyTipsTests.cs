/*
 * Tests for the tips dialog and its static helpers. They drive the dialog's protected input
 * handlers through reflection and read the resulting location, image and disposal state. The file
 * tests point the static tips address and the working directory at a fresh temp folder before
 * calling gettip or fetchingTips. Both of these are process-wide state, so each test sets its own
 * values first.
 */
namespace ExchangeHealthView.Tests
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	// One class, so the tests that change the working directory never run side by side.
	public class DailyTipsTests
	{
		 // A temp folder holding help/ and run/; the working directory becomes run/, so ..\help is help/.
		 private static string EnterTempHelp()
		 {
		  // A random folder name gives every call an empty help/ folder, so tips and config files
		  // never carry over between tests.
		  string root=Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		  Directory.CreateDirectory(Path.Combine(root, "help"));
		  Directory.CreateDirectory(Path.Combine(root, "run"));
		  Environment.CurrentDirectory=Path.Combine(root, "run");
		  return Path.Combine(root, "help");
		 } /* EnterTempHelp */


		 /// <summary>
		 /// Showing the form and pumping messages once makes it load and lay out before the test
		 /// raises events on its controls.
		 /// </summary>
		 private static DailyTips ShowDialog()
		 {
		  DailyTips dailyTips=new DailyTips();
		  dailyTips.TooltipTextBox.Text="a tip";
		  dailyTips.Show();
		  Application.DoEvents();
		  return dailyTips;
		 } /* ShowDialog */


		 private static void Raise(Control control, string method, EventArgs e)
		 {
		  // The On* handlers are protected members of Control, so reflection is the only way to
		  // raise them from outside. DoEvents then lets any resulting work run.
		  typeof(Control).GetMethod(method, BindingFlags.NonPublic|BindingFlags.Instance).Invoke(control, new object[]{e});
		  Application.DoEvents();
		 } /* Raise */


		 [Fact]
		 public void DialogOpensBorderlessRoundedAndFadesIn()
		 {
		  DailyTips dailyTips=ShowDialog();
		  // The wait is capped at ten seconds, so a fade that never reaches step 9 fails the
		  // assertions instead of hanging the test.
		  DateTime end=DateTime.Now.AddSeconds(10);
		  while(dailyTips.counterfade<9&&DateTime.Now<end)
		  {
		   Application.DoEvents();
		  }
		  dailyTips.Refresh();
		  Assert.Equal(FormBorderStyle.None, dailyTips.FormBorderStyle);
		  // The opacity is compared to two decimal places, which tolerates rounding in the fade
		  // steps.
		  Assert.Equal(1.0, dailyTips.Opacity, 2);
		  // The corner pixel (1,1) lies outside the region and an interior point lies inside it,
		  // which is how the test checks that the corners are rounded.
		  Assert.False(dailyTips.Region.IsVisible(1, 1));
		  Assert.True(dailyTips.Region.IsVisible(137, 75));
		  Assert.Equal("Tip of the Day", dailyTips.Controls.Find("headerlabel", true)[0].Text);
		  dailyTips.Close();
		 } /* DialogOpensBorderlessRoundedAndFadesIn */


		 [Fact]
		 public void GettipRotatesThroughTheTipsFile()
		 {
		  string help=EnterTempHelp();
		  string fallback;
		  DailyTips.tipsUrl=Path.Combine(help, "no-feed.xml");
		  File.WriteAllText(Path.Combine(help, "sd.sdf"), "line0\nline1\nline2\nline3\n");
		  File.WriteAllText(Path.Combine(help, "tipconf.xml"), "<tipsData><tipNumber>18</tipNumber></tipsData>");
		  // With tipNumber 18 and four lines in the file, the expected order is line1, line2,
		  // line3 and then a text that is not from the file.
		  Assert.Equal("line1", DailyTips.gettip());
		  Assert.Equal("line2", DailyTips.gettip());
		  Assert.Equal("line3", DailyTips.gettip());
		  fallback=DailyTips.gettip();
		  Assert.DoesNotContain("line", fallback);
		  File.Delete(Path.Combine(help, "sd.sdf"));
		  // Once the tips file is gone, gettip still returns the same fallback text.
		  Assert.Equal(fallback, DailyTips.gettip());
		  Assert.Contains("<tipNumber>6</tipNumber>", File.ReadAllText(Path.Combine(help, "tipconf.xml")));
		 } /* GettipRotatesThroughTheTipsFile */


		 [Fact]
		 public void HeaderAndLabelDragTheDialog()
		 {
		  DailyTips dailyTips=ShowDialog();
		  Control header=dailyTips.Controls.Find("ToolTipHeaderPicBox", true)[0];
		  Control label=dailyTips.Controls.Find("headerlabel", true)[0];
		  Point start=dailyTips.Location;
		  MouseEventArgs e=new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
		  // The expected locations follow Cursor.Position deltas, not the event's fixed (5,5).
		  // Moving from +50,+10 to +80,+30 shifts the form by (30,20).
		  Cursor.Position=new Point(start.X+50, start.Y+10);
		  Raise(header, "OnMouseDown", e);
		  Cursor.Position=new Point(start.X+80, start.Y+30);
		  Raise(header, "OnMouseMove", e);
		  Assert.Equal(new Point(start.X+30, start.Y+20), dailyTips.Location);
		  // A mouse-up on the label ends a drag that began on the header, so the next move leaves
		  // the form where it is.
		  Raise(label, "OnMouseUp", e);
		  Cursor.Position=new Point(start.X+100, start.Y+60);
		  Raise(label, "OnMouseMove", e);
		  Assert.Equal(new Point(start.X+30, start.Y+20), dailyTips.Location);
		  Raise(label, "OnMouseDown", e);
		  Cursor.Position=new Point(start.X+90, start.Y+50);
		  Raise(header, "OnMouseMove", e);
		  // Grabbing at +100,+60 and moving to +90,+50 is a (-10,-10) delta, taking the form from
		  // +30,+20 to +20,+10.
		  Assert.Equal(new Point(start.X+20, start.Y+10), dailyTips.Location);
		  dailyTips.Close();
		 } /* HeaderAndLabelDragTheDialog */


		 [Fact]
		 public void FetchingTipsRewritesTheTipsFileWhenTheFirstTipChanged()
		 {
		  string help=EnterTempHelp();
		  string tipsFile=Path.Combine(help, "sd.sdf");
		  DailyTips.tipsUrl=Path.Combine(help, "feed.xml");
		  File.WriteAllText(DailyTips.tipsUrl, "<tips>\n <tip>first tip</tip>\n <tip>second tip</tip>\n</tips>");
		  DailyTips.fetchingTips();
		  Assert.Equal("first tip\nsecond tip\n", File.ReadAllText(tipsFile));
		  File.WriteAllText(tipsFile, "old tip\n");
		  DailyTips.fetchingTips();
		  Assert.Equal("first tip\nsecond tip\n", File.ReadAllText(tipsFile));
		  File.WriteAllText(tipsFile, "FIRST TIP\nkept\n");
		  DailyTips.fetchingTips();
		  // A first line that differs only in case counts as unchanged, so the file is left as
		  // written.
		  Assert.Equal("FIRST TIP\nkept\n", File.ReadAllText(tipsFile));
		 } /* FetchingTipsRewritesTheTipsFileWhenTheFirstTipChanged */


		 [Fact]
		 public void ClosePictureFollowsThePointerAndClosesTheDialog()
		 {
		  System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(DailyTips));
		  DailyTips dailyTips=ShowDialog();
		  PictureBox close=(PictureBox)dailyTips.Controls.Find("ClosePicBox", true)[0];
		  // One pixel is compared rather than the Image objects, so the check does not depend on
		  // reference identity.
		  Func<object, Color> pixel=image => ((Bitmap)image).GetPixel(7, 7);
		  Raise(close, "OnMouseHover", EventArgs.Empty);
		  Assert.Equal(pixel(resources.GetObject("CloseHot")), pixel(close.Image));
		  Raise(close, "OnMouseLeave", EventArgs.Empty);
		  Assert.Equal(pixel(resources.GetObject("Close")), pixel(close.Image));
		  Raise(close, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 7, 7, 0));
		  Assert.Equal(pixel(resources.GetObject("ClosePressed")), pixel(close.Image));
		  Raise(close, "OnClick", EventArgs.Empty);
		  Assert.True(dailyTips.IsDisposed);
		 } /* ClosePictureFollowsThePointerAndClosesTheDialog */
	}
}
