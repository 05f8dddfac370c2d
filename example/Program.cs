// The host program's part: create the dialog, put the next tip in its text box and run it.
// An optional first argument is the tips feed's address.
namespace ExchangeHealthView
{
	using System.Windows.Forms;

	public static class Program
	{
		 public static void Main(string[] args)
		 {
		  DailyTips dailyTips;
		  if(args.Length>0)
		  {
		   DailyTips.tipsUrl=args[0];
		  }
		  dailyTips=new DailyTips();
		  dailyTips.TooltipTextBox.Text=DailyTips.gettip();
		  Application.Run(dailyTips);
		 } /* Main */
	}
}
